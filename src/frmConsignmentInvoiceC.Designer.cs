namespace MiraLin
{
    partial class frmConsignmentInvoiceC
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsignmentInvoiceC));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.colSuggestedRetail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnEmail = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.txtSuppInvNo = new DevExpress.XtraEditors.TextEdit();
            this.bsConsignmentHeader = new System.Windows.Forms.BindingSource(this.components);
            this.btnUpdateSupplierInv = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dtpInvoiceDate = new DevExpress.XtraEditors.DateEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtAdd1 = new DevExpress.XtraEditors.TextEdit();
            this.bsReportSupplier = new System.Windows.Forms.BindingSource(this.components);
            this.txtSuppName = new DevExpress.XtraEditors.TextEdit();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.txtConsNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.bsConsignmentTable = new System.Windows.Forms.BindingSource(this.components);
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtInclusive = new DevExpress.XtraEditors.TextEdit();
            this.txtSubTotal = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.txtVAT = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.bsConsignmentReport = new System.Windows.Forms.BindingSource(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.cvCons = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colItemcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnItem = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalUnits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrentSelling = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrentMarkUp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppInvNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsConsignmentHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpInvoiceDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpInvoiceDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReportSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsConsignmentTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInclusive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVAT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsConsignmentReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvCons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnItem)).BeginInit();
            this.SuspendLayout();
            // 
            // colSuggestedRetail
            // 
            this.colSuggestedRetail.DisplayFormat.FormatString = "{0:N2}";
            this.colSuggestedRetail.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSuggestedRetail.FieldName = "SuggestedRetail";
            this.colSuggestedRetail.GroupFormat.FormatString = "{0:N2}";
            this.colSuggestedRetail.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSuggestedRetail.Name = "colSuggestedRetail";
            this.colSuggestedRetail.OptionsColumn.AllowEdit = false;
            this.colSuggestedRetail.OptionsColumn.AllowFocus = false;
            this.colSuggestedRetail.OptionsColumn.AllowSize = false;
            this.colSuggestedRetail.OptionsColumn.FixedWidth = true;
            this.colSuggestedRetail.OptionsColumn.ReadOnly = true;
            this.colSuggestedRetail.Visible = true;
            this.colSuggestedRetail.VisibleIndex = 11;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnEmail);
            this.panelControl3.Controls.Add(this.btnPreview);
            this.panelControl3.Controls.Add(this.btnPrint);
            this.panelControl3.Controls.Add(this.btnSave);
            this.panelControl3.Controls.Add(this.btnClose);
            this.panelControl3.Controls.Add(this.btnUpdate);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 540);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl3.Size = new System.Drawing.Size(987, 29);
            this.panelControl3.TabIndex = 3;
            // 
            // btnEmail
            // 
            this.btnEmail.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEmail.Image = ((System.Drawing.Image)(resources.GetObject("btnEmail.Image")));
            this.btnEmail.Location = new System.Drawing.Point(643, 3);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(73, 23);
            this.btnEmail.TabIndex = 4;
            this.btnEmail.Text = "e-Mail";
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(716, 3);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(73, 23);
            this.btnPreview.TabIndex = 3;
            this.btnPreview.Text = "Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(789, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(62, 23);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(851, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(62, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(3, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(62, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.Location = new System.Drawing.Point(913, 3);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(71, 23);
            this.btnUpdate.TabIndex = 62;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.txtSuppInvNo);
            this.panelControl1.Controls.Add(this.btnUpdateSupplierInv);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.dtpInvoiceDate);
            this.panelControl1.Controls.Add(this.groupControl1);
            this.panelControl1.Controls.Add(this.txtConsNumber);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(987, 84);
            this.panelControl1.TabIndex = 4;
            // 
            // txtSuppInvNo
            // 
            this.txtSuppInvNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsConsignmentHeader, "ConsInvNo", true));
            this.txtSuppInvNo.Location = new System.Drawing.Point(832, 58);
            this.txtSuppInvNo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSuppInvNo.Name = "txtSuppInvNo";
            this.txtSuppInvNo.Size = new System.Drawing.Size(113, 20);
            this.txtSuppInvNo.TabIndex = 22;
            this.txtSuppInvNo.ToolTip = "Enter the Supplier Invoice # for this Cons Invoice";
            // 
            // bsConsignmentHeader
            // 
            this.bsConsignmentHeader.DataSource = typeof(MelvinixDataLib.ConsignmentTable);
            // 
            // btnUpdateSupplierInv
            // 
            this.btnUpdateSupplierInv.Location = new System.Drawing.Point(950, 57);
            this.btnUpdateSupplierInv.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnUpdateSupplierInv.Name = "btnUpdateSupplierInv";
            this.btnUpdateSupplierInv.Size = new System.Drawing.Size(25, 19);
            this.btnUpdateSupplierInv.TabIndex = 21;
            this.btnUpdateSupplierInv.Text = "...";
            this.btnUpdateSupplierInv.ToolTip = "Update Supplier Invoice Number";
            this.btnUpdateSupplierInv.Click += new System.EventHandler(this.btnUpdateSupplierInv_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(737, 60);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(87, 13);
            this.labelControl1.TabIndex = 19;
            this.labelControl1.Text = "Supplier Invoice #";
            // 
            // dtpInvoiceDate
            // 
            this.dtpInvoiceDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsConsignmentHeader, "TransDate", true));
            this.dtpInvoiceDate.EditValue = null;
            this.dtpInvoiceDate.Location = new System.Drawing.Point(832, 34);
            this.dtpInvoiceDate.Name = "dtpInvoiceDate";
            this.dtpInvoiceDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.dtpInvoiceDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.dtpInvoiceDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpInvoiceDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpInvoiceDate.Size = new System.Drawing.Size(143, 20);
            this.dtpInvoiceDate.TabIndex = 18;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.txtAdd1);
            this.groupControl1.Controls.Add(this.txtSuppName);
            this.groupControl1.Controls.Add(this.textEdit1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl1.Location = new System.Drawing.Point(2, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(214, 80);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = "Supplier Info";
            // 
            // txtAdd1
            // 
            this.txtAdd1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsReportSupplier, "Address1", true));
            this.txtAdd1.Location = new System.Drawing.Point(5, 45);
            this.txtAdd1.Name = "txtAdd1";
            this.txtAdd1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtAdd1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAdd1.Properties.ReadOnly = true;
            this.txtAdd1.Size = new System.Drawing.Size(203, 20);
            this.txtAdd1.TabIndex = 1;
            // 
            // bsReportSupplier
            // 
            this.bsReportSupplier.DataSource = typeof(MelvinixPrinting.Classes.GenPrinting.ReportSupplier);
            // 
            // txtSuppName
            // 
            this.txtSuppName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsReportSupplier, "SupplierName", true));
            this.txtSuppName.Location = new System.Drawing.Point(5, 24);
            this.txtSuppName.Name = "txtSuppName";
            this.txtSuppName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSuppName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSuppName.Properties.ReadOnly = true;
            this.txtSuppName.Size = new System.Drawing.Size(203, 20);
            this.txtSuppName.TabIndex = 0;
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(124, 24);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(84, 20);
            this.textEdit1.TabIndex = 14;
            // 
            // txtConsNumber
            // 
            this.txtConsNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsConsignmentHeader, "DocumentNo", true));
            this.txtConsNumber.EditValue = "0";
            this.txtConsNumber.Location = new System.Drawing.Point(832, 5);
            this.txtConsNumber.Name = "txtConsNumber";
            this.txtConsNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtConsNumber.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 11F);
            this.txtConsNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtConsNumber.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtConsNumber.Properties.ReadOnly = true;
            this.txtConsNumber.Size = new System.Drawing.Size(143, 24);
            this.txtConsNumber.TabIndex = 6;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(744, 37);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(82, 13);
            this.labelControl6.TabIndex = 16;
            this.labelControl6.Text = "Transaction Date";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(691, 11);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(132, 13);
            this.labelControl5.TabIndex = 11;
            this.labelControl5.Text = "Consignment Transaction #";
            // 
            // bsConsignmentTable
            // 
            this.bsConsignmentTable.DataSource = typeof(MelvinixDataLib.ConsignmentTable);
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.labelControl9);
            this.panelControl4.Controls.Add(this.txtInclusive);
            this.panelControl4.Controls.Add(this.txtSubTotal);
            this.panelControl4.Controls.Add(this.labelControl16);
            this.panelControl4.Controls.Add(this.txtVAT);
            this.panelControl4.Controls.Add(this.labelControl14);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(0, 509);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(987, 31);
            this.panelControl4.TabIndex = 5;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(866, 9);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(24, 13);
            this.labelControl9.TabIndex = 47;
            this.labelControl9.Text = "Total";
            // 
            // txtInclusive
            // 
            this.txtInclusive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsConsignmentHeader, "TransTotal", true));
            this.txtInclusive.EditValue = "0.00";
            this.txtInclusive.Location = new System.Drawing.Point(896, 6);
            this.txtInclusive.Name = "txtInclusive";
            this.txtInclusive.Properties.Appearance.Options.UseTextOptions = true;
            this.txtInclusive.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtInclusive.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtInclusive.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtInclusive.Properties.ReadOnly = true;
            this.txtInclusive.Size = new System.Drawing.Size(79, 20);
            this.txtInclusive.TabIndex = 46;
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsConsignmentHeader, "TransQty", true));
            this.txtSubTotal.EditValue = "0.00";
            this.txtSubTotal.Location = new System.Drawing.Point(651, 6);
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSubTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSubTotal.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSubTotal.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSubTotal.Properties.ReadOnly = true;
            this.txtSubTotal.Size = new System.Drawing.Size(79, 20);
            this.txtSubTotal.TabIndex = 39;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(746, 9);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(19, 13);
            this.labelControl16.TabIndex = 44;
            this.labelControl16.Text = "VAT";
            // 
            // txtVAT
            // 
            this.txtVAT.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsConsignmentHeader, "UnitCostPrice", true));
            this.txtVAT.EditValue = "0.00";
            this.txtVAT.Location = new System.Drawing.Point(771, 6);
            this.txtVAT.Name = "txtVAT";
            this.txtVAT.Properties.Appearance.Options.UseTextOptions = true;
            this.txtVAT.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtVAT.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtVAT.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtVAT.Properties.ReadOnly = true;
            this.txtVAT.Size = new System.Drawing.Size(79, 20);
            this.txtVAT.TabIndex = 40;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(601, 9);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(44, 13);
            this.labelControl14.TabIndex = 42;
            this.labelControl14.Text = "Exclusive";
            // 
            // bsConsignmentReport
            // 
            this.bsConsignmentReport.DataSource = typeof(MelvinixDataLib.Consignment.ConsignmentReport);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsConsignmentReport;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 84);
            this.gridControl1.MainView = this.cvCons;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnItem});
            this.gridControl1.Size = new System.Drawing.Size(987, 425);
            this.gridControl1.TabIndex = 6;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.cvCons});
            // 
            // cvCons
            // 
            this.cvCons.Appearance.FocusedRow.BackColor = System.Drawing.Color.White;
            this.cvCons.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Green;
            this.cvCons.Appearance.FocusedRow.Options.UseBackColor = true;
            this.cvCons.Appearance.FocusedRow.Options.UseForeColor = true;
            this.cvCons.Appearance.SelectedRow.BackColor = System.Drawing.Color.White;
            this.cvCons.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Green;
            this.cvCons.Appearance.SelectedRow.Options.UseBackColor = true;
            this.cvCons.Appearance.SelectedRow.Options.UseForeColor = true;
            this.cvCons.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colItemcode,
            this.colDescription,
            this.colTransQty,
            this.colItemCost,
            this.colUnits,
            this.colUnitCost,
            this.colTotalUnits,
            this.colTransTotal,
            this.colInvType,
            this.colCurrentSelling,
            this.colCurrentMarkUp,
            this.colSuggestedRetail,
            this.colAlias});
            this.cvCons.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            gridFormatRule.Column = this.colSuggestedRetail;
            gridFormatRule.ColumnApplyTo = this.colSuggestedRetail;
            gridFormatRule.Name = "SuggestedSelling";
            formatConditionRuleExpression.Appearance.ForeColor = System.Drawing.Color.Red;
            formatConditionRuleExpression.Appearance.Options.UseForeColor = true;
            formatConditionRuleExpression.Expression = "[SuggestedRetail] <> [CurrentSelling]";
            gridFormatRule.Rule = formatConditionRuleExpression;
            this.cvCons.FormatRules.Add(gridFormatRule);
            this.cvCons.GridControl = this.gridControl1;
            this.cvCons.GroupCount = 1;
            this.cvCons.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TransTotal", this.colTransTotal, "{0:N2}")});
            this.cvCons.Name = "cvCons";
            this.cvCons.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.cvCons.OptionsBehavior.AutoExpandAllGroups = true;
            this.cvCons.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.cvCons.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.cvCons.OptionsView.EnableAppearanceEvenRow = true;
            this.cvCons.OptionsView.EnableAppearanceOddRow = true;
            this.cvCons.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.cvCons.OptionsView.ShowFooter = true;
            this.cvCons.OptionsView.ShowGroupPanel = false;
            this.cvCons.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colInvType, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.cvCons.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.cvCons_RowClick);
            this.cvCons.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.cvCons_RowCellClick);
            this.cvCons.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.cvCons_ShowingEditor);
            this.cvCons.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.cvCons_FocusedRowChanged);
            this.cvCons.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.cvCons_CellValueChanged);
            // 
            // colItemcode
            // 
            this.colItemcode.Caption = "Itemcode";
            this.colItemcode.ColumnEdit = this.bbtnItem;
            this.colItemcode.FieldName = "Itemcode";
            this.colItemcode.Name = "colItemcode";
            this.colItemcode.OptionsColumn.FixedWidth = true;
            this.colItemcode.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colItemcode.Visible = true;
            this.colItemcode.VisibleIndex = 0;
            this.colItemcode.Width = 130;
            // 
            // bbtnItem
            // 
            this.bbtnItem.AutoHeight = false;
            this.bbtnItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bbtnItem.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnItem.Name = "bbtnItem";
            this.bbtnItem.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnItem_ButtonClick);
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.ReadOnly = true;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 2;
            this.colDescription.Width = 222;
            // 
            // colTransQty
            // 
            this.colTransQty.Caption = "Qty";
            this.colTransQty.DisplayFormat.FormatString = "{0:N0}";
            this.colTransQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTransQty.FieldName = "TransQty";
            this.colTransQty.GroupFormat.FormatString = "{0:N0}";
            this.colTransQty.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTransQty.Name = "colTransQty";
            this.colTransQty.OptionsColumn.AllowEdit = false;
            this.colTransQty.OptionsColumn.AllowSize = false;
            this.colTransQty.OptionsColumn.FixedWidth = true;
            this.colTransQty.OptionsColumn.ReadOnly = true;
            this.colTransQty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TransQty", "{0:N0}")});
            this.colTransQty.Visible = true;
            this.colTransQty.VisibleIndex = 3;
            this.colTransQty.Width = 40;
            // 
            // colItemCost
            // 
            this.colItemCost.Caption = "LR Cost";
            this.colItemCost.DisplayFormat.FormatString = "{0:N2}";
            this.colItemCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colItemCost.FieldName = "ItemCost";
            this.colItemCost.GroupFormat.FormatString = "{0:N2}";
            this.colItemCost.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colItemCost.Name = "colItemCost";
            this.colItemCost.OptionsColumn.AllowEdit = false;
            this.colItemCost.OptionsColumn.AllowFocus = false;
            this.colItemCost.OptionsColumn.AllowSize = false;
            this.colItemCost.OptionsColumn.FixedWidth = true;
            this.colItemCost.Visible = true;
            this.colItemCost.VisibleIndex = 4;
            this.colItemCost.Width = 70;
            // 
            // colUnits
            // 
            this.colUnits.FieldName = "Units";
            this.colUnits.Name = "colUnits";
            this.colUnits.OptionsColumn.AllowEdit = false;
            this.colUnits.OptionsColumn.AllowFocus = false;
            this.colUnits.OptionsColumn.FixedWidth = true;
            this.colUnits.OptionsColumn.ReadOnly = true;
            this.colUnits.Visible = true;
            this.colUnits.VisibleIndex = 5;
            this.colUnits.Width = 45;
            // 
            // colUnitCost
            // 
            this.colUnitCost.DisplayFormat.FormatString = "{0:N2}";
            this.colUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitCost.FieldName = "UnitCost";
            this.colUnitCost.Name = "colUnitCost";
            this.colUnitCost.OptionsColumn.FixedWidth = true;
            this.colUnitCost.Visible = true;
            this.colUnitCost.VisibleIndex = 7;
            this.colUnitCost.Width = 50;
            // 
            // colTotalUnits
            // 
            this.colTotalUnits.Caption = "Unit Qty";
            this.colTotalUnits.DisplayFormat.FormatString = "{0:N0}";
            this.colTotalUnits.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalUnits.FieldName = "TotalUnits";
            this.colTotalUnits.GroupFormat.FormatString = "{0:N0}";
            this.colTotalUnits.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalUnits.Name = "colTotalUnits";
            this.colTotalUnits.OptionsColumn.AllowEdit = false;
            this.colTotalUnits.OptionsColumn.AllowFocus = false;
            this.colTotalUnits.OptionsColumn.AllowSize = false;
            this.colTotalUnits.OptionsColumn.FixedWidth = true;
            this.colTotalUnits.Visible = true;
            this.colTotalUnits.VisibleIndex = 6;
            this.colTotalUnits.Width = 60;
            // 
            // colTransTotal
            // 
            this.colTransTotal.Caption = "Total";
            this.colTransTotal.DisplayFormat.FormatString = "{0:N2}";
            this.colTransTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTransTotal.FieldName = "TransTotal";
            this.colTransTotal.GroupFormat.FormatString = "{0:N2}";
            this.colTransTotal.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTransTotal.Name = "colTransTotal";
            this.colTransTotal.OptionsColumn.AllowEdit = false;
            this.colTransTotal.OptionsColumn.AllowFocus = false;
            this.colTransTotal.OptionsColumn.FixedWidth = true;
            this.colTransTotal.OptionsColumn.ReadOnly = true;
            this.colTransTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TransTotal", "{0:N2}")});
            this.colTransTotal.Visible = true;
            this.colTransTotal.VisibleIndex = 8;
            // 
            // colInvType
            // 
            this.colInvType.FieldName = "InvType";
            this.colInvType.Name = "colInvType";
            this.colInvType.Visible = true;
            this.colInvType.VisibleIndex = 8;
            // 
            // colCurrentSelling
            // 
            this.colCurrentSelling.Caption = "Current Selling";
            this.colCurrentSelling.DisplayFormat.FormatString = "{0:N2}";
            this.colCurrentSelling.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCurrentSelling.FieldName = "CurrentSelling";
            this.colCurrentSelling.GroupFormat.FormatString = "{0:N2}";
            this.colCurrentSelling.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCurrentSelling.Name = "colCurrentSelling";
            this.colCurrentSelling.OptionsColumn.AllowEdit = false;
            this.colCurrentSelling.OptionsColumn.AllowFocus = false;
            this.colCurrentSelling.OptionsColumn.AllowSize = false;
            this.colCurrentSelling.OptionsColumn.FixedWidth = true;
            this.colCurrentSelling.OptionsColumn.ReadOnly = true;
            this.colCurrentSelling.Visible = true;
            this.colCurrentSelling.VisibleIndex = 9;
            // 
            // colCurrentMarkUp
            // 
            this.colCurrentMarkUp.Caption = "Current MarkUp";
            this.colCurrentMarkUp.DisplayFormat.FormatString = "{0:N2}";
            this.colCurrentMarkUp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCurrentMarkUp.FieldName = "CurrentMarkUp";
            this.colCurrentMarkUp.GroupFormat.FormatString = "{0:N2}";
            this.colCurrentMarkUp.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCurrentMarkUp.Name = "colCurrentMarkUp";
            this.colCurrentMarkUp.OptionsColumn.AllowEdit = false;
            this.colCurrentMarkUp.OptionsColumn.AllowFocus = false;
            this.colCurrentMarkUp.OptionsColumn.AllowSize = false;
            this.colCurrentMarkUp.OptionsColumn.FixedWidth = true;
            this.colCurrentMarkUp.OptionsColumn.ReadOnly = true;
            this.colCurrentMarkUp.Visible = true;
            this.colCurrentMarkUp.VisibleIndex = 10;
            this.colCurrentMarkUp.Width = 55;
            // 
            // colAlias
            // 
            this.colAlias.Caption = "Alias";
            this.colAlias.FieldName = "AliasItemcode";
            this.colAlias.Name = "colAlias";
            this.colAlias.OptionsColumn.AllowEdit = false;
            this.colAlias.OptionsColumn.AllowFocus = false;
            this.colAlias.OptionsColumn.AllowSize = false;
            this.colAlias.OptionsColumn.FixedWidth = true;
            this.colAlias.OptionsColumn.ReadOnly = true;
            this.colAlias.Visible = true;
            this.colAlias.VisibleIndex = 1;
            this.colAlias.Width = 130;
            // 
            // frmConsignmentInvoiceC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(987, 569);
            this.ControlBox = false;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl4);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmConsignmentInvoiceC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consignment Invoice";
            this.Load += new System.EventHandler(this.frmConsignmentInvoiceC_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppInvNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsConsignmentHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpInvoiceDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpInvoiceDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReportSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsConsignmentTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInclusive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVAT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsConsignmentReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvCons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.DateEdit dtpInvoiceDate;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtConsNumber;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit txtAdd1;
        private DevExpress.XtraEditors.TextEdit txtSuppName;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtInclusive;
        private DevExpress.XtraEditors.TextEdit txtSubTotal;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit txtVAT;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private System.Windows.Forms.BindingSource bsConsignmentTable;
        private System.Windows.Forms.BindingSource bsReportSupplier;
        private System.Windows.Forms.BindingSource bsConsignmentHeader;
        private DevExpress.XtraEditors.SimpleButton btnEmail;
        public DevExpress.XtraEditors.SimpleButton btnUpdate;
        private System.Windows.Forms.BindingSource bsConsignmentReport;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView cvCons;
        private DevExpress.XtraGrid.Columns.GridColumn colItemcode;
        private DevExpress.XtraGrid.Columns.GridColumn colTransQty;
        private DevExpress.XtraGrid.Columns.GridColumn colItemCost;
        private DevExpress.XtraGrid.Columns.GridColumn colTransTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colUnits;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitCost;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalUnits;
        private DevExpress.XtraGrid.Columns.GridColumn colInvType;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentSelling;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentMarkUp;
        private DevExpress.XtraGrid.Columns.GridColumn colSuggestedRetail;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnItem;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnUpdateSupplierInv;
        private DevExpress.XtraEditors.TextEdit txtSuppInvNo;
        private DevExpress.XtraGrid.Columns.GridColumn colAlias;
    }
}
