/*
 * Designer part of ctrlSupplierPayments: the controls and fields its
 * other parts use, laid out plainly. Tab "Payment Processing" lists the supplier's unpaid invoices
 * (select the ones to pay) above the payment panel (discount, amount, reference, bank account,
 * date, method); tab "GRV Items" reviews the items of the selected invoices' GRVs and creates a
 * CCV or PO from them. Also the host-facing members frmMaintain and frmViewProfile call
 * (SupplierNumber, IsInternational, IsPaid, LoadSupplierInvoices) and the background invoice load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using MelvinixDataLib;
using MiraLin.Classes;

namespace MiraLin
{
    public partial class ctrlSupplierPayments
    {
        /// <summary>
        /// Set by the host before LoadSupplierInvoices.
        /// </summary>
        public string SupplierNumber = "";
        public bool IsInternational = false;
        /// <summary>
        /// True once a payment has been processed; frmViewProfile reads it when it closes.
        /// </summary>
        public bool IsPaid = false;

        private int SelectedRow = 0;
        private bool SelectionChanged = false;
        private PaymentMethod PM = PaymentMethod.EFT;
        private string PaymentNumber = "";
        private int PaymentPoolField = 0;
        private string DisbursementNumber = "";
        private int DisbPoolField = 0;
        private MelvinixDataContext FDB = new MelvinixDataContext();
        private List<clsSupplierPayments.SuppInvoice> UnpaidInvoices = new List<clsSupplierPayments.SuppInvoice>();
        private List<clsSupplierPayments.GRVListItem> GRVItems = new List<clsSupplierPayments.GRVListItem>();
        private List<clsSupplierPayments.GRVListItem> GRVCCVItems = new List<clsSupplierPayments.GRVListItem>();
        private List<clsSupplierPayments.GRVListItem> GRVPOItems = new List<clsSupplierPayments.GRVListItem>();
        private List<clsSupplierPayments.GRVProcessing> GRVIProcessList = new List<clsSupplierPayments.GRVProcessing>();

        private IContainer components = null;
        private BindingSource bsSupplierPayableInvoice;
        private BindingSource bsGRVListItem;
        private BackgroundWorker bgLoadData;
        private BackgroundWorker bgwGRVItems;
        private XtraTabControl xtPayments;
        private XtraTabPage tpPayment;
        private XtraTabPage tpGRVItems;
        private GridControl gcUPInvoices;
        private GridView gvUPInvoices;
        private GridControl gcGRVItems;
        private GridView gvGRVItems;
        private RepositoryItemButtonEdit bbtnGRV;
        private RepositoryItemButtonEdit bbtnGrvItemCode;
        private PanelControl pnlPayment;
        private TextEdit txtPayable;
        private TextEdit txtDiscountableAmount;
        private TextEdit txtDiscount;
        private TextEdit txtTotalDiscount;
        private TextEdit txtAmountPaid;
        private TextEdit txtRef;
        private TextEdit leBankAccount;
        private DateEdit dePaymentDate;
        private RadioGroup rgPaymentOption;
        private TextEdit txtAdjustExchRate;
        private TextEdit txtTotalCCV;
        private SimpleButton btnProcessPayment;
        private SimpleButton btnUpdateTDs;
        private SimpleButton btnAdjustExchRate;
        private SimpleButton btnAnaliseBalances;
        private SimpleButton btnCreateCCV;
        private SimpleButton btnCreatePO;
        private SimpleButton btnToConsignment;
        private SimpleButton btnPrintGRVList;
        private DevExpress.XtraWaitForm.ProgressPanel pgpLoading;
        private DevExpress.XtraWaitForm.ProgressPanel pgpGRV;

        public ctrlSupplierPayments()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the unpaid invoices of a supplier (national or international, from IsInternational);
        /// the list is read in the background and bound when done.
        /// </summary>
        public void LoadSupplierInvoices(string SuppNumber)
        {
            SupplierNumber = SuppNumber;
            txtPayable.Text = "0.00";
            txtDiscountableAmount.Text = "0.00";
            txtDiscount.Text = "0.00";
            txtTotalDiscount.Text = "0.00";
            txtAmountPaid.Text = "0.00";
            bsGRVListItem.Clear();
            if (!bgLoadData.IsBusy)
            {
                pgpLoading.Visible = true;
                bgLoadData.RunWorkerAsync();
            }
        }

        private void bgLoadData_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = clsSupplierPayments.GetPayableInvoices(SupplierNumber, IsInternational);
        }

        private void bgLoadData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgpLoading.Visible = false;
            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message, "Supplier Invoices", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            UnpaidInvoices = (List<clsSupplierPayments.SuppInvoice>)e.Result;
            bsSupplierPayableInvoice.DataSource = UnpaidInvoices;
            gvUPInvoices.ClearSelection();
            UpdatePayable();
        }

        /// <summary>
        /// The payable total is the balance of the selected invoices; the discountable part only
        /// counts invoices flagged Discountable. The amount paid starts at the payable total.
        /// </summary>
        private void gvUPInvoices_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            SelectionChanged = true;
            UpdatePayable();
        }

        private void UpdatePayable()
        {
            double payable = 0;
            double discountable = 0;
            foreach (int row in gvUPInvoices.GetSelectedRows())
            {
                clsSupplierPayments.SuppInvoice inv = gvUPInvoices.GetRow(row) as clsSupplierPayments.SuppInvoice;
                if (inv == null)
                {
                    continue;
                }
                payable += (double)inv.Balance;
                if (inv.Discountable)
                {
                    discountable += (double)inv.Balance;
                }
            }
            txtPayable.Text = Math.Round(payable, 2).ToString("N2");
            txtDiscountableAmount.Text = Math.Round(discountable, 2).ToString("N2");
            txtDiscount.Text = "0.00";
            txtTotalDiscount.Text = "0.00";
            txtAmountPaid.Text = Math.Round(payable, 2).ToString("N2");
        }

        private static GridColumn NewColumn(string FieldName, string Caption, int Index, bool Editable)
        {
            GridColumn col = new GridColumn();
            col.FieldName = FieldName;
            col.Name = "col" + FieldName;
            col.Caption = Caption;
            col.OptionsColumn.AllowEdit = Editable;
            col.Visible = true;
            col.VisibleIndex = Index;
            return col;
        }

        private static GridControl NewGrid(string Name, GridView View, BindingSource Source, params GridColumn[] Columns)
        {
            GridControl g = new GridControl();
            g.Name = Name;
            View.GridControl = g;
            View.OptionsView.ShowGroupPanel = false;
            View.Columns.AddRange(Columns);
            g.MainView = View;
            g.DataSource = Source;
            g.Dock = DockStyle.Fill;
            return g;
        }

        private static SimpleButton NewButton(string Name, string Text, EventHandler Click)
        {
            SimpleButton b = new SimpleButton();
            b.Name = Name;
            b.Text = Text;
            b.Size = new Size(130, 26);
            b.Click += Click;
            return b;
        }

        private static void Place(Control Parent, string Caption, Control Editor, int Column, int Row)
        {
            int x = 8 + Column * 260;
            int y = 8 + Row * 28;
            LabelControl l = new LabelControl();
            l.Text = Caption;
            l.Location = new Point(x, y + 3);
            Parent.Controls.Add(l);
            Editor.Location = new Point(x + 120, y);
            Editor.Width = 130;
            Parent.Controls.Add(Editor);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.bsSupplierPayableInvoice = new BindingSource(this.components);
            this.bsSupplierPayableInvoice.DataSource = typeof(clsSupplierPayments.SuppInvoice);
            this.bsGRVListItem = new BindingSource(this.components);
            this.bsGRVListItem.DataSource = typeof(clsSupplierPayments.GRVListItem);

            this.bgLoadData = new BackgroundWorker();
            this.bgLoadData.DoWork += new DoWorkEventHandler(this.bgLoadData_DoWork);
            this.bgLoadData.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgLoadData_RunWorkerCompleted);
            this.bgwGRVItems = new BackgroundWorker();
            this.bgwGRVItems.DoWork += new DoWorkEventHandler(this.bgwGRVItems_DoWork);
            this.bgwGRVItems.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwGRVItems_RunWorkerCompleted);

            // Unpaid invoices: multi-select, the GRV number opens the GRV.
            this.bbtnGRV = new RepositoryItemButtonEdit();
            this.bbtnGRV.ButtonClick += new ButtonPressedEventHandler(this.bbtnGRV_ButtonClick);
            this.gvUPInvoices = new GridView();
            this.gvUPInvoices.Name = "gvUPInvoices";
            GridColumn colGRV = NewColumn("GRVNumber", "GRV", 1, true);
            colGRV.ColumnEdit = this.bbtnGRV;
            this.gcUPInvoices = NewGrid("gcUPInvoices", this.gvUPInvoices, this.bsSupplierPayableInvoice,
                NewColumn("PONumber", "PO", 0, false), colGRV, NewColumn("SupInvNo", "Supplier Invoice", 2, false),
                NewColumn("SupInvDate", "Date", 3, false), NewColumn("SupInvTotal", "Total", 4, false),
                NewColumn("OtherDebit", "Debits", 5, false), NewColumn("OtherCredit", "Credits", 6, false),
                NewColumn("Balance", "Balance", 7, false), NewColumn("ExchRate", "Exch. Rate", 8, false),
                NewColumn("InternationalCost", "Foreign Cost", 9, false), NewColumn("ID", "ID", 10, false));
            this.gcUPInvoices.RepositoryItems.Add(this.bbtnGRV);
            this.gvUPInvoices.OptionsSelection.MultiSelect = true;
            this.gvUPInvoices.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            this.gvUPInvoices.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvUPInvoices_SelectionChanged);
            this.gvUPInvoices.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvUPInvoices_FocusedRowChanged);
            this.gvUPInvoices.RowCellClick += new RowCellClickEventHandler(this.gvUPInvoices_RowCellClick);
            this.gvUPInvoices.RowClick += new RowClickEventHandler(this.gvUPInvoices_RowClick);

            // Payment panel.
            this.pnlPayment = new PanelControl();
            this.pnlPayment.Dock = DockStyle.Bottom;
            this.pnlPayment.Height = 150;
            this.txtPayable = new TextEdit();
            this.txtPayable.Name = "txtPayable";
            this.txtPayable.Properties.ReadOnly = true;
            this.txtDiscountableAmount = new TextEdit();
            this.txtDiscountableAmount.Name = "txtDiscountableAmount";
            this.txtDiscountableAmount.Properties.ReadOnly = true;
            this.txtDiscount = new TextEdit();
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.KeyDown += new KeyEventHandler(this.txtDiscount_KeyDown);
            this.txtTotalDiscount = new TextEdit();
            this.txtTotalDiscount.Name = "txtTotalDiscount";
            this.txtTotalDiscount.KeyDown += new KeyEventHandler(this.txtTotalDiscount_KeyDown);
            this.txtAmountPaid = new TextEdit();
            this.txtAmountPaid.Name = "txtAmountPaid";
            this.txtRef = new TextEdit();
            this.txtRef.Name = "txtRef";
            this.leBankAccount = new TextEdit();
            this.leBankAccount.Name = "leBankAccount";
            this.dePaymentDate = new DateEdit();
            this.dePaymentDate.Name = "dePaymentDate";
            this.dePaymentDate.EditValue = DateTime.Now.Date;
            this.rgPaymentOption = new RadioGroup();
            this.rgPaymentOption.Name = "rgPaymentOption";
            this.rgPaymentOption.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(0, "EFT"), new RadioGroupItem(1, "Cash"), new RadioGroupItem(2, "Cheque"), new RadioGroupItem(3, "JP")});
            this.rgPaymentOption.SelectedIndex = 0;
            this.rgPaymentOption.Size = new Size(250, 26);
            this.rgPaymentOption.SelectedIndexChanged += new EventHandler(this.rgPaymentOption_SelectedIndexChanged);
            this.txtAdjustExchRate = new TextEdit();
            this.txtAdjustExchRate.Name = "txtAdjustExchRate";
            this.txtAdjustExchRate.Text = "0.00";
            Place(this.pnlPayment, "Payable", this.txtPayable, 0, 0);
            Place(this.pnlPayment, "Discountable", this.txtDiscountableAmount, 0, 1);
            Place(this.pnlPayment, "Discount %", this.txtDiscount, 0, 2);
            Place(this.pnlPayment, "Total Discount", this.txtTotalDiscount, 0, 3);
            Place(this.pnlPayment, "Amount Paid", this.txtAmountPaid, 1, 0);
            Place(this.pnlPayment, "Reference", this.txtRef, 1, 1);
            Place(this.pnlPayment, "Bank Account", this.leBankAccount, 1, 2);
            Place(this.pnlPayment, "Payment Date", this.dePaymentDate, 1, 3);
            Place(this.pnlPayment, "Exchange Rate", this.txtAdjustExchRate, 2, 0);
            this.rgPaymentOption.Location = new Point(528, 36);
            this.pnlPayment.Controls.Add(this.rgPaymentOption);
            this.btnProcessPayment = NewButton("btnProcessPayment", "Process Payment", this.btnProcessPayment_Click);
            this.btnUpdateTDs = NewButton("btnUpdateTDs", "Trade Discounts", this.btnUpdateTDs_Click);
            this.btnAdjustExchRate = NewButton("btnAdjustExchRate", "Adjust Exch. Rate", this.btnAdjustExchRate_Click);
            this.btnAnaliseBalances = NewButton("btnAnaliseBalances", "Analyse Balances", this.btnAnaliseBalances_Click);
            FlowLayoutPanel pnlPayButtons = new FlowLayoutPanel();
            pnlPayButtons.Dock = DockStyle.Bottom;
            pnlPayButtons.Height = 34;
            pnlPayButtons.Controls.AddRange(new Control[] { this.btnProcessPayment, this.btnUpdateTDs, this.btnAdjustExchRate, this.btnAnaliseBalances });
            this.pnlPayment.Controls.Add(pnlPayButtons);

            // GRV items of the selected invoices: tick DoCCV / DoPO, then create the documents.
            this.bbtnGrvItemCode = new RepositoryItemButtonEdit();
            this.bbtnGrvItemCode.ButtonClick += new ButtonPressedEventHandler(this.bbtnGrvItemCode_ButtonClick);
            this.gvGRVItems = new GridView();
            this.gvGRVItems.Name = "gvGRVItems";
            GridColumn colItem = NewColumn("ItemCode", "Item Code", 1, true);
            colItem.ColumnEdit = this.bbtnGrvItemCode;
            this.gcGRVItems = NewGrid("gcGRVItems", this.gvGRVItems, this.bsGRVListItem,
                NewColumn("GRVNumber", "GRV", 0, false), colItem, NewColumn("Description", "Description", 2, false),
                NewColumn("Warehouse", "WH", 3, false), NewColumn("Cost", "Cost", 4, false), NewColumn("GRVQty", "GRV Qty", 5, false),
                NewColumn("CurrentOH", "On Hand", 6, false), NewColumn("OnOrder", "On Order", 7, false), NewColumn("Sold", "Sold", 8, false),
                NewColumn("AvgDailySales", "Avg Daily", 9, false), NewColumn("SuggestedQty", "Suggested", 10, true),
                NewColumn("DoCCV", "CCV", 11, true), NewColumn("DoPO", "PO", 12, true));
            this.gcGRVItems.RepositoryItems.Add(this.bbtnGrvItemCode);
            this.gvGRVItems.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvGRVItems_FocusedRowChanged);
            this.gvGRVItems.RowCellClick += new RowCellClickEventHandler(this.gvGRVItems_RowCellClick);
            this.gvGRVItems.RowClick += new RowClickEventHandler(this.gvGRVItems_RowClick);
            this.txtTotalCCV = new TextEdit();
            this.txtTotalCCV.Name = "txtTotalCCV";
            this.txtTotalCCV.Properties.ReadOnly = true;
            this.txtTotalOrders = new TextEdit();
            this.txtTotalOrders.Name = "txtTotalOrders";
            this.txtTotalOrders.Properties.ReadOnly = true;
            this.btnCreateCCV = NewButton("btnCreateCCV", "Create CCV", this.btnCreateCCV_Click);
            this.btnCreatePO = NewButton("btnCreatePO", "Create PO", this.btnCreatePO_Click);
            this.btnToConsignment = NewButton("btnToConsignment", "To Consignment", this.btnToConsignment_Click);
            this.btnPrintGRVList = NewButton("btnPrintGRVList", "Print", this.btnPrintGRVList_Click);
            FlowLayoutPanel pnlGRVButtons = new FlowLayoutPanel();
            pnlGRVButtons.Dock = DockStyle.Bottom;
            pnlGRVButtons.Height = 34;
            LabelControl lblCCV = new LabelControl();
            lblCCV.Text = "Total CCV";
            LabelControl lblPO = new LabelControl();
            lblPO.Text = "Total Orders";
            pnlGRVButtons.Controls.AddRange(new Control[] { lblCCV, this.txtTotalCCV, lblPO, this.txtTotalOrders,
                this.btnCreateCCV, this.btnCreatePO, this.btnToConsignment, this.btnPrintGRVList });

            this.pgpLoading = new DevExpress.XtraWaitForm.ProgressPanel();
            this.pgpLoading.Name = "pgpLoading";
            this.pgpLoading.Visible = false;
            this.pgpLoading.Size = new Size(200, 60);
            this.pgpLoading.Location = new Point(200, 100);
            this.pgpGRV = new DevExpress.XtraWaitForm.ProgressPanel();
            this.pgpGRV.Name = "pgpGRV";
            this.pgpGRV.Visible = false;
            this.pgpGRV.Size = new Size(200, 60);
            this.pgpGRV.Location = new Point(200, 100);

            this.xtPayments = new XtraTabControl();
            this.xtPayments.Name = "xtPayments";
            this.xtPayments.Dock = DockStyle.Fill;
            this.tpPayment = new XtraTabPage();
            this.tpPayment.Name = "tpPayment";
            this.tpPayment.Text = "Payment Processing";
            this.tpGRVItems = new XtraTabPage();
            this.tpGRVItems.Name = "tpGRVItems";
            this.tpGRVItems.Text = "GRV Items";
            this.tpPayment.Controls.Add(this.pgpLoading);
            this.tpPayment.Controls.Add(this.gcUPInvoices);
            this.tpPayment.Controls.Add(this.pnlPayment);
            this.tpGRVItems.Controls.Add(this.pgpGRV);
            this.tpGRVItems.Controls.Add(this.gcGRVItems);
            this.tpGRVItems.Controls.Add(pnlGRVButtons);
            this.xtPayments.TabPages.AddRange(new XtraTabPage[] { this.tpPayment, this.tpGRVItems });
            this.xtPayments.SelectedPageChanged += new TabPageChangedEventHandler(this.xtPayments_SelectedPageChanged);

            this.Controls.Add(this.xtPayments);
            this.Name = "ctrlSupplierPayments";
            this.Size = new Size(1000, 600);
        }
    }
}
