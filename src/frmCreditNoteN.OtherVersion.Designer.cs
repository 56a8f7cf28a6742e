namespace MiraLin
{
    partial class frmCreditNoteN
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreditNoteN));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gCCreditLines = new DevExpress.XtraGrid.GridControl();
            this.bsCreditNoteLine = new System.Windows.Forms.BindingSource(this.components);
            this.gVCreditLines = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreditQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTAX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreditNoteNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAliasItemcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gCCreditSerialLines = new DevExpress.XtraGrid.GridControl();
            this.bsCreditNoteSerial = new System.Windows.Forms.BindingSource(this.components);
            this.gVCreditSerialLines = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPartNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreditNoteNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreditNoteHeader = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.txtUser = new DevExpress.XtraEditors.TextEdit();
            this.bsCreditNoteHeader = new System.Windows.Forms.BindingSource(this.components);
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.txtRounding = new DevExpress.XtraEditors.TextEdit();
            this.txtCreditAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtVAT = new DevExpress.XtraEditors.TextEdit();
            this.txtExclusive = new DevExpress.XtraEditors.TextEdit();
            this.txtSubTotal = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.meNotes = new DevExpress.XtraEditors.MemoEdit();
            this.chkPrinted = new DevExpress.XtraEditors.CheckEdit();
            this.chkVAT = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnEmail = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewTask = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnChangeSalesman = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.txtCreditNoteNumber = new DevExpress.XtraEditors.TextEdit();
            this.btnFindInvoice = new DevExpress.XtraEditors.SimpleButton();
            this.lblEnterInvoiceNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtFindInvoice = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtSalesman = new DevExpress.XtraEditors.TextEdit();
            this.txtAddCode = new DevExpress.XtraEditors.TextEdit();
            this.txtAdd4 = new DevExpress.XtraEditors.TextEdit();
            this.txtAdd3 = new DevExpress.XtraEditors.TextEdit();
            this.txtAdd2 = new DevExpress.XtraEditors.TextEdit();
            this.txtAdd1 = new DevExpress.XtraEditors.TextEdit();
            this.txtCustName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.btnOpenInvoice = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtCustNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtInvoiceNo = new DevExpress.XtraEditors.TextEdit();
            this.txtOrderNo = new DevExpress.XtraEditors.TextEdit();
            this.txtInvoiceType = new DevExpress.XtraEditors.TextEdit();
            this.txtCreditNoteDate = new DevExpress.XtraEditors.TextEdit();
            this.btnViewCust = new DevExpress.XtraEditors.SimpleButton();
            this.lblRetail = new DevExpress.XtraEditors.LabelControl();
            this.bsWarehouses = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gCCreditLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCreditNoteLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gVCreditLines)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gCCreditSerialLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCreditNoteSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gVCreditSerialLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCreditNoteHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRounding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVAT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExclusive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrinted.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVAT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditNoteNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFindInvoice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalesman.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditNoteDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWarehouses)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.xtraTabControl1);
            this.panelControl1.Controls.Add(this.panelControl4);
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(789, 535);
            this.panelControl1.TabIndex = 0;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 136);
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(789, 258);
            this.xtraTabControl1.TabIndex = 9;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gCCreditLines);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(783, 230);
            this.xtraTabPage1.Text = "Line Items";
            // 
            // gCCreditLines
            // 
            this.gCCreditLines.DataSource = this.bsCreditNoteLine;
            this.gCCreditLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gCCreditLines.Location = new System.Drawing.Point(0, 0);
            this.gCCreditLines.MainView = this.gVCreditLines;
            this.gCCreditLines.Name = "gCCreditLines";
            this.gCCreditLines.Size = new System.Drawing.Size(783, 230);
            this.gCCreditLines.TabIndex = 0;
            this.gCCreditLines.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gVCreditLines});
            // 
            // bsCreditNoteLine
            // 
            this.bsCreditNoteLine.DataSource = typeof(FeroxDataLib.CreditNoteLine);
            // 
            // gVCreditLines
            // 
            this.gVCreditLines.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.colInvQty,
            this.colCreditQty,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.colTAX,
            this.colCreditNoteNumber1,
            this.colIsAlias,
            this.colColour,
            this.colSize,
            this.colAliasItemcode});
            this.gVCreditLines.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gVCreditLines.GridControl = this.gCCreditLines;
            this.gVCreditLines.Name = "gVCreditLines";
            this.gVCreditLines.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gVCreditLines.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gVCreditLines.OptionsView.EnableAppearanceEvenRow = true;
            this.gVCreditLines.OptionsView.EnableAppearanceOddRow = true;
            this.gVCreditLines.OptionsView.ShowFooter = true;
            this.gVCreditLines.OptionsView.ShowGroupPanel = false;
            this.gVCreditLines.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gVCreditLines_ShowingEditor);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Item Code";
            this.gridColumn1.FieldName = "PartNumber";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Description";
            this.gridColumn2.FieldName = "Description";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowFocus = false;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 275;
            // 
            // colInvQty
            // 
            this.colInvQty.Caption = "Inv Qty";
            this.colInvQty.FieldName = "InvoiceQty";
            this.colInvQty.Name = "colInvQty";
            this.colInvQty.OptionsColumn.AllowEdit = false;
            this.colInvQty.OptionsColumn.AllowFocus = false;
            this.colInvQty.OptionsColumn.FixedWidth = true;
            this.colInvQty.OptionsColumn.ReadOnly = true;
            this.colInvQty.Visible = true;
            this.colInvQty.VisibleIndex = 3;
            this.colInvQty.Width = 50;
            // 
            // colCreditQty
            // 
            this.colCreditQty.Caption = "Cr Qty";
            this.colCreditQty.FieldName = "Quantity";
            this.colCreditQty.Name = "colCreditQty";
            this.colCreditQty.OptionsColumn.AllowSize = false;
            this.colCreditQty.OptionsColumn.FixedWidth = true;
            this.colCreditQty.Visible = true;
            this.colCreditQty.VisibleIndex = 4;
            this.colCreditQty.Width = 50;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Unit Price";
            this.gridColumn5.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "Unit_Price";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.AllowFocus = false;
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Total";
            this.gridColumn6.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "Total";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.OptionsColumn.AllowFocus = false;
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.OptionsColumn.ReadOnly = true;
            this.gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:N2}")});
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 6;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Serial #";
            this.gridColumn7.FieldName = "Serialnumber";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.OptionsColumn.AllowFocus = false;
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.OptionsColumn.ReadOnly = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 8;
            this.gridColumn7.Width = 150;
            // 
            // colTAX
            // 
            this.colTAX.FieldName = "TAX";
            this.colTAX.Name = "colTAX";
            this.colTAX.OptionsColumn.AllowEdit = false;
            this.colTAX.OptionsColumn.AllowFocus = false;
            this.colTAX.OptionsColumn.FixedWidth = true;
            this.colTAX.OptionsColumn.ReadOnly = true;
            this.colTAX.Visible = true;
            this.colTAX.VisibleIndex = 7;
            this.colTAX.Width = 50;
            // 
            // colCreditNoteNumber1
            // 
            this.colCreditNoteNumber1.FieldName = "CreditNoteNumber";
            this.colCreditNoteNumber1.Name = "colCreditNoteNumber1";
            // 
            // colIsAlias
            // 
            this.colIsAlias.FieldName = "IsAlias";
            this.colIsAlias.Name = "colIsAlias";
            // 
            // colColour
            // 
            this.colColour.FieldName = "Colour";
            this.colColour.Name = "colColour";
            // 
            // colSize
            // 
            this.colSize.FieldName = "Size";
            this.colSize.Name = "colSize";
            this.colSize.OptionsColumn.AllowEdit = false;
            this.colSize.OptionsColumn.AllowFocus = false;
            this.colSize.OptionsColumn.AllowSize = false;
            this.colSize.OptionsColumn.FixedWidth = true;
            this.colSize.OptionsColumn.ReadOnly = true;
            this.colSize.Visible = true;
            this.colSize.VisibleIndex = 1;
            this.colSize.Width = 60;
            // 
            // colAliasItemcode
            // 
            this.colAliasItemcode.FieldName = "AliasItemcode";
            this.colAliasItemcode.Name = "colAliasItemcode";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gCCreditSerialLines);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(783, 230);
            this.xtraTabPage2.Text = "Serial Numbers";
            // 
            // gCCreditSerialLines
            // 
            this.gCCreditSerialLines.DataSource = this.bsCreditNoteSerial;
            this.gCCreditSerialLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gCCreditSerialLines.Location = new System.Drawing.Point(0, 0);
            this.gCCreditSerialLines.MainView = this.gVCreditSerialLines;
            this.gCCreditSerialLines.Name = "gCCreditSerialLines";
            this.gCCreditSerialLines.Size = new System.Drawing.Size(783, 230);
            this.gCCreditSerialLines.TabIndex = 0;
            this.gCCreditSerialLines.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gVCreditSerialLines});
            // 
            // bsCreditNoteSerial
            // 
            this.bsCreditNoteSerial.DataSource = typeof(FeroxDataLib.CreditNoteSerial);
            // 
            // gVCreditSerialLines
            // 
            this.gVCreditSerialLines.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.colPartNumber,
            this.colWarehouse,
            this.colSerialNumber,
            this.colCreditNoteNumber,
            this.colCreditNoteHeader});
            this.gVCreditSerialLines.GridControl = this.gCCreditSerialLines;
            this.gVCreditSerialLines.Name = "gVCreditSerialLines";
            this.gVCreditSerialLines.OptionsView.ShowGroupPanel = false;
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            // 
            // colPartNumber
            // 
            this.colPartNumber.FieldName = "PartNumber";
            this.colPartNumber.Name = "colPartNumber";
            this.colPartNumber.Visible = true;
            this.colPartNumber.VisibleIndex = 0;
            // 
            // colWarehouse
            // 
            this.colWarehouse.FieldName = "Warehouse";
            this.colWarehouse.Name = "colWarehouse";
            this.colWarehouse.Visible = true;
            this.colWarehouse.VisibleIndex = 1;
            // 
            // colSerialNumber
            // 
            this.colSerialNumber.FieldName = "SerialNumber";
            this.colSerialNumber.Name = "colSerialNumber";
            this.colSerialNumber.Visible = true;
            this.colSerialNumber.VisibleIndex = 2;
            // 
            // colCreditNoteNumber
            // 
            this.colCreditNoteNumber.FieldName = "CreditNoteNumber";
            this.colCreditNoteNumber.Name = "colCreditNoteNumber";
            // 
            // colCreditNoteHeader
            // 
            this.colCreditNoteHeader.FieldName = "CreditNoteHeader";
            this.colCreditNoteHeader.Name = "colCreditNoteHeader";
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.txtUser);
            this.panelControl4.Controls.Add(this.panelControl5);
            this.panelControl4.Controls.Add(this.labelControl1);
            this.panelControl4.Controls.Add(this.meNotes);
            this.panelControl4.Controls.Add(this.chkPrinted);
            this.panelControl4.Controls.Add(this.chkVAT);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(0, 394);
            this.panelControl4.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(789, 115);
            this.panelControl4.TabIndex = 2;
            // 
            // txtUser
            // 
            this.txtUser.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCreditNoteHeader, "User", true));
            this.txtUser.Location = new System.Drawing.Point(477, 74);
            this.txtUser.Name = "txtUser";
            this.txtUser.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtUser.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtUser.Properties.ReadOnly = true;
            this.txtUser.Size = new System.Drawing.Size(101, 20);
            this.txtUser.TabIndex = 9;
            // 
            // bsCreditNoteHeader
            // 
            this.bsCreditNoteHeader.DataSource = typeof(FeroxDataLib.CreditNoteHeader);
            // 
            // panelControl5
            // 
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.labelControl14);
            this.panelControl5.Controls.Add(this.txtRounding);
            this.panelControl5.Controls.Add(this.txtCreditAmount);
            this.panelControl5.Controls.Add(this.txtVAT);
            this.panelControl5.Controls.Add(this.txtExclusive);
            this.panelControl5.Controls.Add(this.txtSubTotal);
            this.panelControl5.Controls.Add(this.labelControl5);
            this.panelControl5.Controls.Add(this.labelControl4);
            this.panelControl5.Controls.Add(this.labelControl2);
            this.panelControl5.Controls.Add(this.labelControl3);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl5.Location = new System.Drawing.Point(632, 2);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(155, 111);
            this.panelControl5.TabIndex = 8;
            // 
            // labelControl14
            // 
            this.labelControl14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl14.Location = new System.Drawing.Point(26, 72);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(45, 13);
            this.labelControl14.TabIndex = 59;
            this.labelControl14.Text = "Rounding";
            // 
            // txtRounding
            // 
            this.txtRounding.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "Rounding", true));
            this.txtRounding.EditValue = "0.00";
            this.txtRounding.Location = new System.Drawing.Point(75, 68);
            this.txtRounding.Name = "txtRounding";
            this.txtRounding.Properties.AllowFocused = false;
            this.txtRounding.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtRounding.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtRounding.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtRounding.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtRounding.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtRounding.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtRounding.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtRounding.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtRounding.Properties.ReadOnly = true;
            this.txtRounding.Size = new System.Drawing.Size(76, 20);
            this.txtRounding.TabIndex = 58;
            // 
            // txtCreditAmount
            // 
            this.txtCreditAmount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "Inclusive", true));
            this.txtCreditAmount.EditValue = "0.00";
            this.txtCreditAmount.Location = new System.Drawing.Point(75, 89);
            this.txtCreditAmount.Name = "txtCreditAmount";
            this.txtCreditAmount.Properties.AllowFocused = false;
            this.txtCreditAmount.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCreditAmount.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtCreditAmount.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCreditAmount.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtCreditAmount.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCreditAmount.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCreditAmount.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtCreditAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCreditAmount.Properties.ReadOnly = true;
            this.txtCreditAmount.Size = new System.Drawing.Size(76, 20);
            this.txtCreditAmount.TabIndex = 53;
            // 
            // txtVAT
            // 
            this.txtVAT.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "VAT", true));
            this.txtVAT.EditValue = "0.00";
            this.txtVAT.Location = new System.Drawing.Point(75, 46);
            this.txtVAT.Name = "txtVAT";
            this.txtVAT.Properties.AllowFocused = false;
            this.txtVAT.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtVAT.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtVAT.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtVAT.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtVAT.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtVAT.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtVAT.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtVAT.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtVAT.Properties.ReadOnly = true;
            this.txtVAT.Size = new System.Drawing.Size(76, 20);
            this.txtVAT.TabIndex = 52;
            // 
            // txtExclusive
            // 
            this.txtExclusive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "Exclusive", true));
            this.txtExclusive.EditValue = "0.00";
            this.txtExclusive.Location = new System.Drawing.Point(75, 25);
            this.txtExclusive.Name = "txtExclusive";
            this.txtExclusive.Properties.AllowFocused = false;
            this.txtExclusive.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtExclusive.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtExclusive.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtExclusive.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtExclusive.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtExclusive.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtExclusive.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtExclusive.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtExclusive.Properties.ReadOnly = true;
            this.txtExclusive.Size = new System.Drawing.Size(76, 20);
            this.txtExclusive.TabIndex = 51;
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "SubTotal", true));
            this.txtSubTotal.EditValue = "0.00";
            this.txtSubTotal.Location = new System.Drawing.Point(75, 4);
            this.txtSubTotal.Margin = new System.Windows.Forms.Padding(1);
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.Properties.AllowFocused = false;
            this.txtSubTotal.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSubTotal.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtSubTotal.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSubTotal.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtSubTotal.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtSubTotal.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSubTotal.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtSubTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSubTotal.Properties.ReadOnly = true;
            this.txtSubTotal.Size = new System.Drawing.Size(76, 20);
            this.txtSubTotal.TabIndex = 48;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(3, 93);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(69, 13);
            this.labelControl5.TabIndex = 7;
            this.labelControl5.Text = "Credit Amount";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(51, 50);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(19, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "VAT";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(25, 8);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(45, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Sub Total";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(29, 31);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(44, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Exclusive";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(477, 54);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(58, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Created By:";
            // 
            // meNotes
            // 
            this.meNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCreditNoteHeader, "Notes", true));
            this.meNotes.Location = new System.Drawing.Point(11, 6);
            this.meNotes.Name = "meNotes";
            this.meNotes.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.meNotes.Size = new System.Drawing.Size(453, 96);
            this.meNotes.TabIndex = 0;
            // 
            // chkPrinted
            // 
            this.chkPrinted.CausesValidation = false;
            this.chkPrinted.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "Printed", true));
            this.chkPrinted.Location = new System.Drawing.Point(413, 40);
            this.chkPrinted.Name = "chkPrinted";
            this.chkPrinted.Properties.Caption = "Printed";
            this.chkPrinted.Size = new System.Drawing.Size(40, 19);
            this.chkPrinted.TabIndex = 2;
            // 
            // chkVAT
            // 
            this.chkVAT.CausesValidation = false;
            this.chkVAT.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "NoVat", true));
            this.chkVAT.Location = new System.Drawing.Point(413, 15);
            this.chkVAT.Name = "chkVAT";
            this.chkVAT.Properties.Caption = "VAT";
            this.chkVAT.Size = new System.Drawing.Size(40, 19);
            this.chkVAT.TabIndex = 1;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnEmail);
            this.panelControl3.Controls.Add(this.btnPreview);
            this.panelControl3.Controls.Add(this.btnPrint);
            this.panelControl3.Controls.Add(this.btnSave);
            this.panelControl3.Controls.Add(this.btnNewTask);
            this.panelControl3.Controls.Add(this.btnClose);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 509);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl3.Size = new System.Drawing.Size(789, 26);
            this.panelControl3.TabIndex = 1;
            // 
            // btnEmail
            // 
            this.btnEmail.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEmail.Image = ((System.Drawing.Image)(resources.GetObject("btnEmail.Image")));
            this.btnEmail.Location = new System.Drawing.Point(513, 3);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(69, 20);
            this.btnEmail.TabIndex = 5;
            this.btnEmail.Text = "e-Mail";
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(582, 3);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(74, 20);
            this.btnPreview.TabIndex = 4;
            this.btnPreview.Text = "Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(656, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(65, 20);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(721, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(65, 20);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNewTask
            // 
            this.btnNewTask.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnNewTask.Image = ((System.Drawing.Image)(resources.GetObject("btnNewTask.Image")));
            this.btnNewTask.Location = new System.Drawing.Point(68, 3);
            this.btnNewTask.Name = "btnNewTask";
            this.btnNewTask.Size = new System.Drawing.Size(79, 20);
            this.btnNewTask.TabIndex = 1;
            this.btnNewTask.Text = "New Task";
            this.btnNewTask.Click += new System.EventHandler(this.btnNewTask_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(3, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(65, 20);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.btnChangeSalesman);
            this.panelControl2.Controls.Add(this.btnHelp);
            this.panelControl2.Controls.Add(this.txtCreditNoteNumber);
            this.panelControl2.Controls.Add(this.btnFindInvoice);
            this.panelControl2.Controls.Add(this.lblEnterInvoiceNumber);
            this.panelControl2.Controls.Add(this.txtFindInvoice);
            this.panelControl2.Controls.Add(this.labelControl6);
            this.panelControl2.Controls.Add(this.txtSalesman);
            this.panelControl2.Controls.Add(this.txtAddCode);
            this.panelControl2.Controls.Add(this.txtAdd4);
            this.panelControl2.Controls.Add(this.txtAdd3);
            this.panelControl2.Controls.Add(this.txtAdd2);
            this.panelControl2.Controls.Add(this.txtAdd1);
            this.panelControl2.Controls.Add(this.txtCustName);
            this.panelControl2.Controls.Add(this.labelControl13);
            this.panelControl2.Controls.Add(this.labelControl12);
            this.panelControl2.Controls.Add(this.btnOpenInvoice);
            this.panelControl2.Controls.Add(this.labelControl11);
            this.panelControl2.Controls.Add(this.labelControl10);
            this.panelControl2.Controls.Add(this.labelControl9);
            this.panelControl2.Controls.Add(this.txtCustNumber);
            this.panelControl2.Controls.Add(this.labelControl8);
            this.panelControl2.Controls.Add(this.txtInvoiceNo);
            this.panelControl2.Controls.Add(this.txtOrderNo);
            this.panelControl2.Controls.Add(this.txtInvoiceType);
            this.panelControl2.Controls.Add(this.txtCreditNoteDate);
            this.panelControl2.Controls.Add(this.btnViewCust);
            this.panelControl2.Controls.Add(this.lblRetail);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(789, 136);
            this.panelControl2.TabIndex = 0;
            // 
            // btnChangeSalesman
            // 
            this.btnChangeSalesman.Location = new System.Drawing.Point(416, 101);
            this.btnChangeSalesman.Name = "btnChangeSalesman";
            this.btnChangeSalesman.Size = new System.Drawing.Size(57, 22);
            this.btnChangeSalesman.TabIndex = 70;
            this.btnChangeSalesman.Text = "Change";
            this.btnChangeSalesman.Visible = false;
            this.btnChangeSalesman.Click += new System.EventHandler(this.btnChangeSalesman_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.Location = new System.Drawing.Point(756, 3);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(22, 23);
            this.btnHelp.TabIndex = 69;
            this.btnHelp.ToolTip = "Get Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // txtCreditNoteNumber
            // 
            this.txtCreditNoteNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "CreditNoteNumber", true));
            this.txtCreditNoteNumber.Location = new System.Drawing.Point(656, 7);
            this.txtCreditNoteNumber.MaximumSize = new System.Drawing.Size(173, 25);
            this.txtCreditNoteNumber.Name = "txtCreditNoteNumber";
            this.txtCreditNoteNumber.Properties.AllowFocused = false;
            this.txtCreditNoteNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCreditNoteNumber.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCreditNoteNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCreditNoteNumber.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtCreditNoteNumber.Properties.ReadOnly = true;
            this.txtCreditNoteNumber.Size = new System.Drawing.Size(95, 20);
            this.txtCreditNoteNumber.TabIndex = 66;
            // 
            // btnFindInvoice
            // 
            this.btnFindInvoice.Image = ((System.Drawing.Image)(resources.GetObject("btnFindInvoice.Image")));
            this.btnFindInvoice.Location = new System.Drawing.Point(459, 48);
            this.btnFindInvoice.Name = "btnFindInvoice";
            this.btnFindInvoice.Size = new System.Drawing.Size(86, 19);
            this.btnFindInvoice.TabIndex = 65;
            this.btnFindInvoice.Text = "Find Invoice";
            this.btnFindInvoice.Visible = false;
            this.btnFindInvoice.Click += new System.EventHandler(this.btnFindInvoice_Click);
            // 
            // lblEnterInvoiceNumber
            // 
            this.lblEnterInvoiceNumber.Location = new System.Drawing.Point(231, 50);
            this.lblEnterInvoiceNumber.Name = "lblEnterInvoiceNumber";
            this.lblEnterInvoiceNumber.Size = new System.Drawing.Size(104, 13);
            this.lblEnterInvoiceNumber.TabIndex = 64;
            this.lblEnterInvoiceNumber.Text = "Enter Invoice Number";
            this.lblEnterInvoiceNumber.Visible = false;
            // 
            // txtFindInvoice
            // 
            this.txtFindInvoice.Location = new System.Drawing.Point(344, 49);
            this.txtFindInvoice.Name = "txtFindInvoice";
            this.txtFindInvoice.Size = new System.Drawing.Size(110, 20);
            this.txtFindInvoice.TabIndex = 63;
            this.txtFindInvoice.Visible = false;
            this.txtFindInvoice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFindInvoice_KeyPress);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(291, 76);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(45, 13);
            this.labelControl6.TabIndex = 60;
            this.labelControl6.Text = "Salesman";
            // 
            // txtSalesman
            // 
            this.txtSalesman.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "Salesman", true));
            this.txtSalesman.Location = new System.Drawing.Point(344, 75);
            this.txtSalesman.Name = "txtSalesman";
            this.txtSalesman.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSalesman.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSalesman.Properties.ReadOnly = true;
            this.txtSalesman.Size = new System.Drawing.Size(129, 20);
            this.txtSalesman.TabIndex = 59;
            // 
            // txtAddCode
            // 
            this.txtAddCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "AddressCode", true));
            this.txtAddCode.Location = new System.Drawing.Point(9, 111);
            this.txtAddCode.Name = "txtAddCode";
            this.txtAddCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtAddCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAddCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddCode.Properties.ReadOnly = true;
            this.txtAddCode.Size = new System.Drawing.Size(122, 20);
            this.txtAddCode.TabIndex = 56;
            // 
            // txtAdd4
            // 
            this.txtAdd4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "Address4", true));
            this.txtAdd4.Location = new System.Drawing.Point(9, 90);
            this.txtAdd4.Name = "txtAdd4";
            this.txtAdd4.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtAdd4.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAdd4.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd4.Properties.ReadOnly = true;
            this.txtAdd4.Size = new System.Drawing.Size(203, 20);
            this.txtAdd4.TabIndex = 55;
            // 
            // txtAdd3
            // 
            this.txtAdd3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "Address3", true));
            this.txtAdd3.Location = new System.Drawing.Point(9, 69);
            this.txtAdd3.Name = "txtAdd3";
            this.txtAdd3.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtAdd3.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAdd3.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd3.Properties.ReadOnly = true;
            this.txtAdd3.Size = new System.Drawing.Size(203, 20);
            this.txtAdd3.TabIndex = 54;
            // 
            // txtAdd2
            // 
            this.txtAdd2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "Address2", true));
            this.txtAdd2.Location = new System.Drawing.Point(9, 49);
            this.txtAdd2.Name = "txtAdd2";
            this.txtAdd2.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtAdd2.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAdd2.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd2.Properties.ReadOnly = true;
            this.txtAdd2.Size = new System.Drawing.Size(203, 20);
            this.txtAdd2.TabIndex = 53;
            // 
            // txtAdd1
            // 
            this.txtAdd1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "Address1", true));
            this.txtAdd1.Location = new System.Drawing.Point(9, 28);
            this.txtAdd1.Name = "txtAdd1";
            this.txtAdd1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtAdd1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAdd1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd1.Properties.ReadOnly = true;
            this.txtAdd1.Size = new System.Drawing.Size(203, 20);
            this.txtAdd1.TabIndex = 52;
            // 
            // txtCustName
            // 
            this.txtCustName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "CustomerName", true));
            this.txtCustName.Location = new System.Drawing.Point(9, 6);
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCustName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCustName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCustName.Properties.ReadOnly = true;
            this.txtCustName.Size = new System.Drawing.Size(203, 20);
            this.txtCustName.TabIndex = 51;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(591, 115);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(57, 13);
            this.labelControl13.TabIndex = 29;
            this.labelControl13.Text = "Customer #";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(573, 93);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(75, 13);
            this.labelControl12.TabIndex = 28;
            this.labelControl12.Text = "Invoice Number";
            // 
            // btnOpenInvoice
            // 
            this.btnOpenInvoice.Location = new System.Drawing.Point(753, 93);
            this.btnOpenInvoice.Name = "btnOpenInvoice";
            this.btnOpenInvoice.Size = new System.Drawing.Size(25, 18);
            this.btnOpenInvoice.TabIndex = 24;
            this.btnOpenInvoice.Text = "...";
            this.btnOpenInvoice.Click += new System.EventHandler(this.btnOpenInvoice_Click);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(579, 73);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(68, 13);
            this.labelControl11.TabIndex = 27;
            this.labelControl11.Text = "Order Number";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(579, 51);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(69, 13);
            this.labelControl10.TabIndex = 26;
            this.labelControl10.Text = "Payment Type";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(567, 31);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(81, 13);
            this.labelControl9.TabIndex = 25;
            this.labelControl9.Text = "Credit Note Date";
            // 
            // txtCustNumber
            // 
            this.txtCustNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "CustomerNumber", true));
            this.txtCustNumber.Location = new System.Drawing.Point(656, 114);
            this.txtCustNumber.Name = "txtCustNumber";
            this.txtCustNumber.Properties.AllowFocused = false;
            this.txtCustNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCustNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCustNumber.Properties.ReadOnly = true;
            this.txtCustNumber.Size = new System.Drawing.Size(123, 20);
            this.txtCustNumber.TabIndex = 5;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(553, 10);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(95, 13);
            this.labelControl8.TabIndex = 24;
            this.labelControl8.Text = "Credit Note Number";
            // 
            // txtInvoiceNo
            // 
            this.txtInvoiceNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "InvoiceNumber", true));
            this.txtInvoiceNo.Location = new System.Drawing.Point(656, 93);
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            this.txtInvoiceNo.Properties.AllowFocused = false;
            this.txtInvoiceNo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtInvoiceNo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtInvoiceNo.Properties.ReadOnly = true;
            this.txtInvoiceNo.Size = new System.Drawing.Size(93, 20);
            this.txtInvoiceNo.TabIndex = 4;
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "OrderNumber", true));
            this.txtOrderNo.Location = new System.Drawing.Point(656, 72);
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Properties.AllowFocused = false;
            this.txtOrderNo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtOrderNo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtOrderNo.Properties.ReadOnly = true;
            this.txtOrderNo.Size = new System.Drawing.Size(123, 20);
            this.txtOrderNo.TabIndex = 3;
            // 
            // txtInvoiceType
            // 
            this.txtInvoiceType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "AccountNumber", true));
            this.txtInvoiceType.Location = new System.Drawing.Point(656, 50);
            this.txtInvoiceType.Name = "txtInvoiceType";
            this.txtInvoiceType.Properties.AllowFocused = false;
            this.txtInvoiceType.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtInvoiceType.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtInvoiceType.Properties.ReadOnly = true;
            this.txtInvoiceType.Size = new System.Drawing.Size(123, 20);
            this.txtInvoiceType.TabIndex = 2;
            // 
            // txtCreditNoteDate
            // 
            this.txtCreditNoteDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNoteHeader, "CreditNoteDate", true));
            this.txtCreditNoteDate.Location = new System.Drawing.Point(656, 29);
            this.txtCreditNoteDate.Name = "txtCreditNoteDate";
            this.txtCreditNoteDate.Properties.AllowFocused = false;
            this.txtCreditNoteDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCreditNoteDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCreditNoteDate.Properties.ReadOnly = true;
            this.txtCreditNoteDate.Size = new System.Drawing.Size(123, 20);
            this.txtCreditNoteDate.TabIndex = 1;
            // 
            // btnViewCust
            // 
            this.btnViewCust.Location = new System.Drawing.Point(217, 6);
            this.btnViewCust.Name = "btnViewCust";
            this.btnViewCust.Size = new System.Drawing.Size(26, 19);
            this.btnViewCust.TabIndex = 19;
            this.btnViewCust.Text = "...";
            this.btnViewCust.Visible = false;
            // 
            // lblRetail
            // 
            this.lblRetail.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRetail.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.lblRetail.Location = new System.Drawing.Point(363, 8);
            this.lblRetail.Name = "lblRetail";
            this.lblRetail.Size = new System.Drawing.Size(54, 19);
            this.lblRetail.TabIndex = 17;
            this.lblRetail.Text = "RETAIL";
            // 
            // bsWarehouses
            // 
            this.bsWarehouses.DataSource = typeof(FeroxDataLib.Users.WarehouseList);
            // 
            // frmCreditNoteN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 535);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmCreditNoteN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credit Note";
            this.Load += new System.EventHandler(this.frmCreditNoteN_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gCCreditLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCreditNoteLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gVCreditLines)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gCCreditSerialLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCreditNoteSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gVCreditSerialLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCreditNoteHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRounding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVAT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExclusive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrinted.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVAT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditNoteNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFindInvoice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalesman.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditNoteDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWarehouses)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.MemoEdit meNotes;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btnEmail;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnNewTask;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit chkPrinted;
        private DevExpress.XtraEditors.CheckEdit chkVAT;
        private DevExpress.XtraEditors.TextEdit txtUser;
        private DevExpress.XtraEditors.LabelControl lblRetail;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.SimpleButton btnOpenInvoice;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtCustNumber;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtInvoiceNo;
        private DevExpress.XtraEditors.TextEdit txtOrderNo;
        private DevExpress.XtraEditors.TextEdit txtInvoiceType;
        private DevExpress.XtraEditors.TextEdit txtCreditNoteDate;
        private DevExpress.XtraEditors.SimpleButton btnViewCust;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl gCCreditSerialLines;
        private DevExpress.XtraGrid.Views.Grid.GridView gVCreditSerialLines;
        private DevExpress.XtraGrid.GridControl gCCreditLines;
        private DevExpress.XtraGrid.Views.Grid.GridView gVCreditLines;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn colInvQty;
        private DevExpress.XtraGrid.Columns.GridColumn colCreditQty;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private System.Windows.Forms.BindingSource bsCreditNoteLine;
        private System.Windows.Forms.BindingSource bsCreditNoteHeader;
        private DevExpress.XtraEditors.TextEdit txtAddCode;
        private DevExpress.XtraEditors.TextEdit txtAdd4;
        private DevExpress.XtraEditors.TextEdit txtAdd3;
        private DevExpress.XtraEditors.TextEdit txtAdd2;
        private DevExpress.XtraEditors.TextEdit txtAdd1;
        private DevExpress.XtraEditors.TextEdit txtCustName;
        private DevExpress.XtraGrid.Columns.GridColumn colTAX;
        private System.Windows.Forms.BindingSource bsWarehouses;
        private System.Windows.Forms.BindingSource bsCreditNoteSerial;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtSalesman;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouse;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCreditNoteNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCreditNoteHeader;
        private DevExpress.XtraEditors.SimpleButton btnFindInvoice;
        private DevExpress.XtraEditors.LabelControl lblEnterInvoiceNumber;
        private DevExpress.XtraEditors.TextEdit txtFindInvoice;
        private DevExpress.XtraGrid.Columns.GridColumn colCreditNoteNumber1;
        private DevExpress.XtraEditors.TextEdit txtSubTotal;
        private DevExpress.XtraEditors.TextEdit txtExclusive;
        private DevExpress.XtraEditors.TextEdit txtVAT;
        private DevExpress.XtraEditors.TextEdit txtCreditAmount;
        private DevExpress.XtraEditors.TextEdit txtCreditNoteNumber;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit txtRounding;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colColour;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colAliasItemcode;
        private DevExpress.XtraEditors.SimpleButton btnChangeSalesman;
    }
}
