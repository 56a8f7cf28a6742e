/*
 * Designer part of the credit exchange screen (frmCreditExchange), whose control fields stand in
 * frmCreditExchange.cs. The controls are created and laid out plainly here: the invoice the goods come
 * back on and the note's header bound to bsCreditExchangeHeader, the grid of returned lines
 * (credit lines; the returned Quantity is column 5), the scan line, the grid of exchange lines
 * (invoice lines; Quantity, UnitPrice and Discount are columns 4, 5 and 7), the totals and the
 * Save / Print / Invoice / Refund / Help / Close buttons. Every handler the pieces define for a
 * control of this form is wired by its name.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace MiraLin
{
    partial class frmCreditExchange
    {
        /// <summary>Adds a control to its parent at a fixed place.</summary>
        private static T AddAt<T>(Control Parent, T Item, string Name, int X, int Y, int Width, int Height) where T : Control
        {
            Item.Name = Name;
            Item.Location = new Point(X, Y);
            Item.Size = new Size(Width, Height);
            Parent.Controls.Add(Item);
            return Item;
        }

        /// <summary>Sets up a grid column; only the visible ones get a place.</summary>
        private static GridColumn Col(GridColumn Column, string Name, string FieldName, string Caption, int VisibleIndex, int Width, bool AllowEdit)
        {
            Column.Name = Name;
            Column.FieldName = FieldName;
            Column.Caption = Caption;
            Column.Width = Width;
            Column.OptionsColumn.AllowEdit = AllowEdit;
            Column.Visible = VisibleIndex >= 0;
            if (VisibleIndex >= 0) Column.VisibleIndex = VisibleIndex;
            return Column;
        }

        /// <summary>Binds an editor to a field of the note's header.</summary>
        private void BindHeader(BaseEdit Editor, string Field, bool WriteBack)
        {
            Editor.DataBindings.Add(new Binding("EditValue", this.bsCreditExchangeHeader, Field, true,
                WriteBack ? DataSourceUpdateMode.OnValidation : DataSourceUpdateMode.Never));
            if (!WriteBack) Editor.Properties.ReadOnly = true;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtInvoiceNumber = new TextEdit();
            this.labelControl1 = new LabelControl();
            this.groupControl1 = new GroupControl();
            this.txtAdd3 = new TextEdit();
            this.txtAdd2 = new TextEdit();
            this.txtAdd1 = new TextEdit();
            this.txtCustName = new TextEdit();
            this.txtAddCode = new TextEdit();
            this.txtAdd4 = new TextEdit();
            this.labelControl3 = new LabelControl();
            this.txtClosedDate = new TextEdit();
            this.labelControl2 = new LabelControl();
            this.groupControl2 = new GroupControl();
            this.txtSalesPerson = new TextEdit();
            this.txtPaymentType = new TextEdit();
            this.labelControl4 = new LabelControl();
            this.groupControl3 = new GroupControl();
            this.grdInvoiceLines = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControl4 = new GroupControl();
            this.grdCredExcInvLines = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControl5 = new GroupControl();
            this.chkVAT = new CheckEdit();
            this.chkIsWholsale = new CheckEdit();
            this.groupControl6 = new GroupControl();
            this.btnClose = new SimpleButton();
            this.txtWarehouse = new TextEdit();
            this.labelControl6 = new LabelControl();
            this.txtCreditExchangeNumber = new TextEdit();
            this.lblCreditExchangeNumber = new LabelControl();
            this.colCNLineID = new GridColumn();
            this.colCreditExchangeNumber = new GridColumn();
            this.colPartNumber = new GridColumn();
            this.colDescription = new GridColumn();
            this.colInvoiceQty = new GridColumn();
            this.colQuantity = new GridColumn();
            this.colUnitPrice = new GridColumn();
            this.colTotal = new GridColumn();
            this.colCreditQty = new GridColumn();
            this.colWarehouse = new GridColumn();
            this.colSerialnumber = new GridColumn();
            this.labelControl9 = new LabelControl();
            this.txtInclCredit = new TextEdit();
            this.labelControl8 = new LabelControl();
            this.txtVATCredit = new TextEdit();
            this.labelControl7 = new LabelControl();
            this.txtExclCredit = new TextEdit();
            this.labelControl10 = new LabelControl();
            this.txtInclInv = new TextEdit();
            this.labelControl11 = new LabelControl();
            this.txtVATInv = new TextEdit();
            this.labelControl12 = new LabelControl();
            this.txtExclInv = new TextEdit();
            this.labelControl13 = new LabelControl();
            this.txtAmountDue = new TextEdit();
            this.labelControl14 = new LabelControl();
            this.txtNotes = new TextEdit();
            this.labelControl16 = new LabelControl();
            this.txtUser = new TextEdit();
            this.labelControl15 = new LabelControl();
            this.txtDate = new TextEdit();
            this.labelControl17 = new LabelControl();
            this.txtNewInvoice = new TextEdit();
            this.chkInvoiced = new CheckEdit();
            this.chkClosed = new CheckEdit();
            this.bsCreditExchangeHeader = new BindingSource(this.components);
            this.txtCustomerNumber = new TextEdit();
            this.colILineID = new GridColumn();
            this.colCreditExchangeNumber1 = new GridColumn();
            this.colPartNumber1 = new GridColumn();
            this.colDescription1 = new GridColumn();
            this.colQuantity1 = new GridColumn();
            this.colUnitPrice1 = new GridColumn();
            this.colTotal1 = new GridColumn();
            this.colDiscount = new GridColumn();
            this.colDiscountedTotal = new GridColumn();
            this.colWarehouse1 = new GridColumn();
            this.colSerialnumber1 = new GridColumn();
            this.colIsConsignment = new GridColumn();
            this.colInvQty = new GridColumn();
            this.colConsQty = new GridColumn();
            this.colCreditExchangeHeader = new GridColumn();
            this.imageList1 = new ImageList(this.components);
            this.mnuDelete = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbtnDeleteInvLine = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnSave = new SimpleButton();
            this.labelControl18 = new LabelControl();
            this.txtPaymentMethod = new TextEdit();
            this.btnPrint = new SimpleButton();
            this.btnInvoice = new SimpleButton();
            this.labelControl20 = new LabelControl();
            this.txtTotalInvoiceQty = new TextEdit();
            this.labelControl19 = new LabelControl();
            this.txtTotalCreditQty = new TextEdit();
            this.bsCreditExchangeInvoiceLines = new BindingSource(this.components);
            this.btnRefund = new SimpleButton();
            this.btnHelp = new SimpleButton();
            this.panelControl5 = new PanelControl();
            this.panelControl4 = new PanelControl();
            this.panelControl3 = new PanelControl();
            this.panelControl2 = new PanelControl();
            this.panelControl1 = new PanelControl();
            this.pnlScanLine = new PanelControl();
            this.colIsAlias = new GridColumn();
            this.colColour = new GridColumn();
            this.colSize = new GridColumn();
            this.colAliasItemcode = new GridColumn();
            this.colTAX = new GridColumn();
            this.colColour1 = new GridColumn();
            this.colSize1 = new GridColumn();
            this.colAliasItemcode1 = new GridColumn();
            this.colIsAlias1 = new GridColumn();
            this.colTAX1 = new GridColumn();
            this.bsCreditExchangeCreditLines = new BindingSource(this.components);
            this.btnOpenInvoice = new SimpleButton();
            this.SuspendLayout();

            this.bsCreditExchangeHeader.DataSource = typeof(MelvinixDataLib.CreditExchangeHeader);
            this.bsCreditExchangeCreditLines.DataSource = typeof(MelvinixDataLib.CreditExchangeCreditLine);
            this.bsCreditExchangeInvoiceLines.DataSource = typeof(MelvinixDataLib.CreditExchangeInvoiceLine);

            // 
            // panelControl1: the invoice the goods come back on, the note and its customer
            // 
            AddAt(this, this.panelControl1, "panelControl1", 0, 0, 1000, 178);
            AddAt(this.panelControl1, this.labelControl1, "labelControl1", 10, 13, 100, 16).Text = "Invoice Number";
            AddAt(this.panelControl1, this.txtInvoiceNumber, "txtInvoiceNumber", 115, 10, 140, 22);
            this.txtInvoiceNumber.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtInvoiceNumber.ToolTip = "Type the invoice the goods were sold on and press Enter.";
            AddAt(this.panelControl1, this.btnOpenInvoice, "btnOpenInvoice", 265, 9, 110, 24).Text = "Open Invoice";
            this.btnOpenInvoice.Visible = false;
            AddAt(this.panelControl1, this.lblCreditExchangeNumber, "lblCreditExchangeNumber", 10, 41, 100, 16).Text = "Credit Exchange";
            AddAt(this.panelControl1, this.txtCreditExchangeNumber, "txtCreditExchangeNumber", 115, 38, 140, 22);
            AddAt(this.panelControl1, this.labelControl17, "labelControl17", 10, 69, 100, 16).Text = "New Invoice";
            AddAt(this.panelControl1, this.txtNewInvoice, "txtNewInvoice", 115, 66, 140, 22);
            AddAt(this.panelControl1, this.labelControl15, "labelControl15", 10, 97, 100, 16).Text = "Date";
            AddAt(this.panelControl1, this.txtDate, "txtDate", 115, 94, 140, 22);
            AddAt(this.panelControl1, this.labelControl16, "labelControl16", 10, 125, 100, 16).Text = "User";
            AddAt(this.panelControl1, this.txtUser, "txtUser", 115, 122, 140, 22);
            AddAt(this.panelControl1, this.labelControl14, "labelControl14", 10, 153, 100, 16).Text = "Notes";
            AddAt(this.panelControl1, this.txtNotes, "txtNotes", 115, 150, 260, 22);

            // groupControl1: the customer of the invoice
            AddAt(this.panelControl1, this.groupControl1, "groupControl1", 385, 4, 300, 170);
            this.groupControl1.Text = "Customer";
            AddAt(this.groupControl1, this.labelControl3, "labelControl3", 8, 27, 60, 16).Text = "Account";
            AddAt(this.groupControl1, this.txtCustomerNumber, "txtCustomerNumber", 75, 24, 215, 20);
            AddAt(this.groupControl1, this.txtCustName, "txtCustName", 8, 48, 282, 20);
            AddAt(this.groupControl1, this.txtAdd1, "txtAdd1", 8, 70, 282, 20);
            AddAt(this.groupControl1, this.txtAdd2, "txtAdd2", 8, 92, 282, 20);
            AddAt(this.groupControl1, this.txtAdd3, "txtAdd3", 8, 114, 282, 20);
            AddAt(this.groupControl1, this.txtAdd4, "txtAdd4", 8, 136, 200, 20);
            AddAt(this.groupControl1, this.txtAddCode, "txtAddCode", 212, 136, 78, 20);

            // groupControl2: the invoice's terms
            AddAt(this.panelControl1, this.groupControl2, "groupControl2", 690, 4, 300, 118);
            this.groupControl2.Text = "Invoice";
            AddAt(this.groupControl2, this.labelControl2, "labelControl2", 8, 27, 95, 16).Text = "Invoice Date";
            AddAt(this.groupControl2, this.txtClosedDate, "txtClosedDate", 108, 24, 182, 20);
            AddAt(this.groupControl2, this.labelControl4, "labelControl4", 8, 49, 95, 16).Text = "Payment Type";
            AddAt(this.groupControl2, this.txtPaymentType, "txtPaymentType", 108, 46, 182, 20);
            AddAt(this.groupControl2, this.labelControl18, "labelControl18", 8, 71, 95, 16).Text = "Payment Method";
            AddAt(this.groupControl2, this.txtPaymentMethod, "txtPaymentMethod", 108, 68, 182, 20);
            AddAt(this.groupControl2, this.labelControl6, "labelControl6", 8, 93, 95, 16).Text = "Warehouse";
            AddAt(this.groupControl2, this.txtWarehouse, "txtWarehouse", 108, 90, 80, 20);
            AddAt(this.groupControl2, this.txtSalesPerson, "txtSalesPerson", 192, 90, 98, 20);
            this.txtSalesPerson.ToolTip = "Sales person";

            // groupControl5: the note's flags
            AddAt(this.panelControl1, this.groupControl5, "groupControl5", 690, 124, 300, 50);
            this.groupControl5.Text = "Status";
            AddAt(this.groupControl5, this.chkVAT, "chkVAT", 8, 24, 70, 20);
            this.chkVAT.Properties.Caption = "No VAT";
            AddAt(this.groupControl5, this.chkIsWholsale, "chkIsWholsale", 80, 24, 80, 20);
            this.chkIsWholsale.Properties.Caption = "Wholesale";
            AddAt(this.groupControl5, this.chkClosed, "chkClosed", 162, 24, 65, 20);
            this.chkClosed.Properties.Caption = "Closed";
            AddAt(this.groupControl5, this.chkInvoiced, "chkInvoiced", 228, 24, 70, 20);
            this.chkInvoiced.Properties.Caption = "Invoiced";

            BindHeader(this.txtInvoiceNumber, "InvoiceNumber", false);
            this.txtInvoiceNumber.Properties.ReadOnly = false;
            BindHeader(this.txtCreditExchangeNumber, "CreditExchangeNumber", false);
            BindHeader(this.txtNewInvoice, "NewInvoiceNumber", false);
            BindHeader(this.txtDate, "CreditExchangeDate", false);
            BindHeader(this.txtUser, "UserName", false);
            BindHeader(this.txtNotes, "Notes", true);
            BindHeader(this.txtCustomerNumber, "CustomerNumber", false);
            BindHeader(this.txtCustName, "CustomerName", false);
            BindHeader(this.txtAdd1, "Address1", false);
            BindHeader(this.txtAdd2, "Address2", false);
            BindHeader(this.txtAdd3, "Address3", false);
            BindHeader(this.txtAdd4, "Address4", false);
            BindHeader(this.txtAddCode, "AddressCode", false);
            BindHeader(this.txtClosedDate, "InvInvoiceDate", false);
            BindHeader(this.txtPaymentType, "PaymentType", false);
            BindHeader(this.txtPaymentMethod, "PaymentMethod", false);
            BindHeader(this.txtWarehouse, "Warehouse", false);
            BindHeader(this.txtSalesPerson, "Salesman", false);
            BindHeader(this.chkVAT, "NoVat", false);
            BindHeader(this.chkIsWholsale, "IsWholeSale", false);
            BindHeader(this.chkClosed, "Closed", false);
            BindHeader(this.chkInvoiced, "Invoiced", false);

            // 
            // panelControl3 / groupControl3: what comes back (the invoice's lines still to credit)
            // 
            AddAt(this, this.panelControl3, "panelControl3", 0, 178, 1000, 190);
            AddAt(this.panelControl3, this.groupControl3, "groupControl3", 4, 2, 992, 186);
            this.groupControl3.Text = "Returned (enter the quantity coming back)";
            AddAt(this.groupControl3, this.grdInvoiceLines, "grdInvoiceLines", 4, 22, 984, 160);
            // the order is the column handle the code reads: Quantity is 5
            this.gridView1.Columns.AddRange(new GridColumn[] {
                Col(this.colCNLineID, "colCNLineID", "CNLineID", "Line", -1, 50, false),
                Col(this.colCreditExchangeNumber, "colCreditExchangeNumber", "CreditExchangeNumber", "Credit Exchange", -1, 90, false),
                Col(this.colPartNumber, "colPartNumber", "PartNumber", "Item Code", 0, 110, false),
                Col(this.colDescription, "colDescription", "Description", "Description", 3, 260, false),
                Col(this.colInvoiceQty, "colInvoiceQty", "InvoiceQty", "Inv Qty", 4, 60, false),
                Col(this.colQuantity, "colQuantity", "Quantity", "Return Qty", 6, 70, true),
                Col(this.colUnitPrice, "colUnitPrice", "UnitPrice", "Unit Price", 7, 80, false),
                Col(this.colTotal, "colTotal", "Total", "Total", 8, 90, false),
                Col(this.colCreditQty, "colCreditQty", "CreditQty", "Credited", 5, 60, false),
                Col(this.colWarehouse, "colWarehouse", "Warehouse", "Warehouse", 9, 70, false),
                Col(this.colSerialnumber, "colSerialnumber", "Serialnumber", "Serial Number", -1, 90, false),
                Col(this.colIsAlias, "colIsAlias", "IsAlias", "Alias", -1, 40, false),
                Col(this.colColour, "colColour", "Colour", "Colour", -1, 60, false),
                Col(this.colSize, "colSize", "Size", "Size", -1, 50, false),
                Col(this.colAliasItemcode, "colAliasItemcode", "AliasItemcode", "Alias Code", -1, 90, false),
                Col(this.colTAX, "colTAX", "TAX", "Tax %", -1, 50, false) });
            this.grdInvoiceLines.DataSource = this.bsCreditExchangeCreditLines;
            this.grdInvoiceLines.MainView = this.gridView1;
            this.grdInvoiceLines.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridView1.GridControl = this.grdInvoiceLines;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;

            // 
            // panelControl4: the scan line and what the customer takes in exchange
            // 
            AddAt(this, this.panelControl4, "panelControl4", 0, 368, 1000, 232);
            AddAt(this.panelControl4, this.pnlScanLine, "pnlScanLine", 4, 2, 992, 40);
            this.pnlScanLine.Visible = false;
            AddAt(this.panelControl4, this.groupControl4, "groupControl4", 4, 44, 992, 186);
            this.groupControl4.Text = "Exchange (scan what the customer takes)";
            AddAt(this.groupControl4, this.grdCredExcInvLines, "grdCredExcInvLines", 4, 22, 984, 160);
            // the order is the column handle the code reads: Quantity 4, UnitPrice 5, Discount 7
            this.gridView2.Columns.AddRange(new GridColumn[] {
                Col(this.colILineID, "colILineID", "ILineID", "Line", -1, 50, false),
                Col(this.colCreditExchangeNumber1, "colCreditExchangeNumber1", "CreditExchangeNumber", "Credit Exchange", -1, 90, false),
                Col(this.colPartNumber1, "colPartNumber1", "PartNumber", "Item Code", 0, 110, false),
                Col(this.colDescription1, "colDescription1", "Description", "Description", 3, 260, false),
                Col(this.colQuantity1, "colQuantity1", "Quantity", "Qty", 4, 60, true),
                Col(this.colUnitPrice1, "colUnitPrice1", "UnitPrice", "Unit Price", 5, 80, false),
                Col(this.colTotal1, "colTotal1", "Total", "Total", 6, 90, false),
                Col(this.colDiscount, "colDiscount", "Discount", "Discount %", 7, 70, false),
                Col(this.colDiscountedTotal, "colDiscountedTotal", "DiscountedTotal", "Discounted Total", 8, 100, false),
                Col(this.colWarehouse1, "colWarehouse1", "Warehouse", "Warehouse", 9, 70, false),
                Col(this.colSerialnumber1, "colSerialnumber1", "Serialnumber", "Serial Number", -1, 90, false),
                Col(this.colIsConsignment, "colIsConsignment", "IsConsignment", "Consignment", -1, 60, false),
                Col(this.colInvQty, "colInvQty", "InvQty", "Inv Qty", -1, 60, false),
                Col(this.colConsQty, "colConsQty", "ConsQty", "Cons Qty", -1, 60, false),
                Col(this.colCreditExchangeHeader, "colCreditExchangeHeader", "CreditExchangeHeader", "Header", -1, 60, false),
                Col(this.colIsAlias1, "colIsAlias1", "IsAlias", "Alias", -1, 40, false),
                Col(this.colColour1, "colColour1", "Colour", "Colour", -1, 60, false),
                Col(this.colSize1, "colSize1", "Size", "Size", -1, 50, false),
                Col(this.colAliasItemcode1, "colAliasItemcode1", "AliasItemcode", "Alias Code", -1, 90, false),
                Col(this.colTAX1, "colTAX1", "TAX", "Tax %", -1, 50, false) });
            this.grdCredExcInvLines.DataSource = this.bsCreditExchangeInvoiceLines;
            this.grdCredExcInvLines.MainView = this.gridView2;
            this.grdCredExcInvLines.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView2 });
            this.gridView2.GridControl = this.grdCredExcInvLines;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.ShowGroupPanel = false;

            // 
            // panelControl5 / groupControl6: totals of both sides and the amount due
            // 
            AddAt(this, this.panelControl5, "panelControl5", 0, 600, 1000, 84);
            AddAt(this.panelControl5, this.groupControl6, "groupControl6", 4, 2, 992, 80);
            this.groupControl6.Text = "Totals";
            LabelControl[] TotalLabels = { this.labelControl7, this.labelControl8, this.labelControl9, this.labelControl19, this.labelControl12, this.labelControl11, this.labelControl10, this.labelControl20, this.labelControl13 };
            string[] TotalLabelNames = { "labelControl7", "labelControl8", "labelControl9", "labelControl19", "labelControl12", "labelControl11", "labelControl10", "labelControl20", "labelControl13" };
            string[] TotalCaptions = { "Credit Excl", "Credit VAT", "Credit Incl", "Credit Qty", "Invoice Excl", "Invoice VAT", "Invoice Incl", "Invoice Qty", "Amount Due" };
            TextEdit[] TotalBoxes = { this.txtExclCredit, this.txtVATCredit, this.txtInclCredit, this.txtTotalCreditQty, this.txtExclInv, this.txtVATInv, this.txtInclInv, this.txtTotalInvoiceQty, this.txtAmountDue };
            string[] TotalBoxNames = { "txtExclCredit", "txtVATCredit", "txtInclCredit", "txtTotalCreditQty", "txtExclInv", "txtVATInv", "txtInclInv", "txtTotalInvoiceQty", "txtAmountDue" };
            for (int i = 0; i < TotalBoxes.Length; i++)
            {
                int X = 8 + (i < 8 ? (i % 4) * 200 : 800);
                int Y = i < 8 ? 27 + (i / 4) * 26 : 27;
                AddAt(this.groupControl6, TotalLabels[i], TotalLabelNames[i], X, Y + 3, 80, 16).Text = TotalCaptions[i];
                AddAt(this.groupControl6, TotalBoxes[i], TotalBoxNames[i], X + 82, Y, 100, 20);
                TotalBoxes[i].Properties.ReadOnly = true;
                TotalBoxes[i].TabStop = false;
                TotalBoxes[i].Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                TotalBoxes[i].Text = "0.00";
            }

            // 
            // panelControl2: the buttons
            // 
            AddAt(this, this.panelControl2, "panelControl2", 0, 684, 1000, 46);
            AddAt(this.panelControl2, this.btnSave, "btnSave", 8, 6, 110, 34).Text = "Save";
            this.btnSave.Enabled = false;
            AddAt(this.panelControl2, this.btnPrint, "btnPrint", 124, 6, 110, 34).Text = "Print";
            this.btnPrint.Enabled = false;
            AddAt(this.panelControl2, this.btnInvoice, "btnInvoice", 240, 6, 110, 34).Text = "Invoice";
            this.btnInvoice.Enabled = false;
            AddAt(this.panelControl2, this.btnRefund, "btnRefund", 356, 6, 110, 34).Text = "Refund";
            this.btnRefund.Visible = false;
            AddAt(this.panelControl2, this.btnHelp, "btnHelp", 764, 6, 110, 34).Text = "Help";
            AddAt(this.panelControl2, this.btnClose, "btnClose", 880, 6, 110, 34).Text = "Close";

            // 
            // barManager1 / mnuDelete: right-click on a row indicator of the exchange lines
            // 
            this.barManager1.Form = this;
            this.barManager1.DockControls.AddRange(new DevExpress.XtraBars.BarDockControl[] { this.barDockControlTop, this.barDockControlBottom, this.barDockControlLeft, this.barDockControlRight });
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Size = new Size(1000, 0);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Size = new Size(1000, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Size = new Size(0, 730);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Size = new Size(0, 730);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.bbtnDeleteInvLine.Caption = "Delete Line";
            this.bbtnDeleteInvLine.Name = "bbtnDeleteInvLine";
            this.barManager1.Items.Add(this.bbtnDeleteInvLine);
            this.mnuDelete.Manager = this.barManager1;
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.AddItem(this.bbtnDeleteInvLine);

            // 
            // handlers
            // 
            this.txtInvoiceNumber.KeyDown += new KeyEventHandler(this.txtInvoiceNumber_KeyDown);
            // The header's entity raises no change events, so the boxes bound to it are read again
            // once the invoice has filled it.
            this.txtInvoiceNumber.KeyDown += (s, e) => { if (e.KeyValue == 13) this.bsCreditExchangeHeader.ResetBindings(false); };
            this.btnOpenInvoice.Click += new System.EventHandler(this.btnOpenInvoice_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnInvoice.Click += new System.EventHandler(this.btnInvoice_Click);
            this.btnRefund.Click += new System.EventHandler(this.btnRefund_Click);
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.bbtnDeleteInvLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnDeleteInvLine_ItemClick);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.gridView1.ShownEditor += new System.EventHandler(this.gridView1_ShownEditor);
            this.gridView2.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView2_CellValueChanged);
            this.gridView2.ShownEditor += new System.EventHandler(this.gridView2_ShownEditor);
            this.gridView2.MouseUp += new MouseEventHandler(this.gridView2_MouseUp);

            // 
            // frmCreditExchange
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 730);
            this.Name = "frmCreditExchange";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Credit Exchange";
            this.Load += new System.EventHandler(this.frmCreditExchange_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmCreditExchange_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
