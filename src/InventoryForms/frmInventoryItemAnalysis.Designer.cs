namespace MiraLin.InventoryForms
{
    partial class frmInventoryItemAnalysis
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInventoryItemAnalysis));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.txtSelectedWH = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.suConsQty = new DevExpress.XtraEditors.SpinEdit();
            this.suOwnQty = new DevExpress.XtraEditors.SpinEdit();
            this.btnAdjustMergedMasterOH = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsItemAnalysis = new System.Windows.Forms.BindingSource(this.components);
            this.gvAnalysis = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTransType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDivision = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustSuppNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsignment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPartNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQty1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQty2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQty3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOHQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsOHQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtPartnumber = new DevExpress.XtraEditors.TextEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.deFromDate = new DevExpress.XtraEditors.DateEdit();
            this.btnAnalize = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txtTotalCost = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtCostPerUnit = new DevExpress.XtraEditors.TextEdit();
            this.txtOHQty = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtConsOHQty = new DevExpress.XtraEditors.TextEdit();
            this.txtUnits = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtConsOHQtyUnits = new DevExpress.XtraEditors.TextEdit();
            this.txtOHQtyUnits = new DevExpress.XtraEditors.TextEdit();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.txtSize = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.txtAliasConsOHQty = new DevExpress.XtraEditors.TextEdit();
            this.txtAliasOHQty = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.txtColour = new DevExpress.XtraEditors.TextEdit();
            this.txtAlias = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedWH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.suConsQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.suOwnQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItemAnalysis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAnalysis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartnumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostPerUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOHQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsOHQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsOHQtyUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOHQtyUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAliasConsOHQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAliasOHQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColour.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlias.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.txtSelectedWH);
            this.panelControl1.Controls.Add(this.labelControl16);
            this.panelControl1.Controls.Add(this.labelControl17);
            this.panelControl1.Controls.Add(this.suConsQty);
            this.panelControl1.Controls.Add(this.suOwnQty);
            this.panelControl1.Controls.Add(this.btnAdjustMergedMasterOH);
            this.panelControl1.Controls.Add(this.labelControl18);
            this.panelControl1.Controls.Add(this.btnPrint);
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 574);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1045, 27);
            this.panelControl1.TabIndex = 10;
            // 
            // txtSelectedWH
            // 
            this.txtSelectedWH.Location = new System.Drawing.Point(271, 5);
            this.txtSelectedWH.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSelectedWH.Name = "txtSelectedWH";
            this.txtSelectedWH.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSelectedWH.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSelectedWH.Properties.ReadOnly = true;
            this.txtSelectedWH.Size = new System.Drawing.Size(107, 20);
            this.txtSelectedWH.TabIndex = 255;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(199, 7);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(65, 13);
            this.labelControl16.TabIndex = 254;
            this.labelControl16.Text = "Selected WH:";
            // 
            // labelControl17
            // 
            this.labelControl17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl17.Location = new System.Drawing.Point(542, 7);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(49, 13);
            this.labelControl17.TabIndex = 253;
            this.labelControl17.Text = "Cons Qty:";
            // 
            // suConsQty
            // 
            this.suConsQty.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.suConsQty.Location = new System.Drawing.Point(595, 5);
            this.suConsQty.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.suConsQty.Name = "suConsQty";
            this.suConsQty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.suConsQty.Size = new System.Drawing.Size(45, 20);
            this.suConsQty.TabIndex = 252;
            // 
            // suOwnQty
            // 
            this.suOwnQty.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.suOwnQty.Location = new System.Drawing.Point(482, 5);
            this.suOwnQty.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.suOwnQty.Name = "suOwnQty";
            this.suOwnQty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.suOwnQty.Size = new System.Drawing.Size(55, 20);
            this.suOwnQty.TabIndex = 251;
            // 
            // btnAdjustMergedMasterOH
            // 
            this.btnAdjustMergedMasterOH.Image = ((System.Drawing.Image)(resources.GetObject("btnAdjustMergedMasterOH.Image")));
            this.btnAdjustMergedMasterOH.Location = new System.Drawing.Point(653, 3);
            this.btnAdjustMergedMasterOH.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAdjustMergedMasterOH.Name = "btnAdjustMergedMasterOH";
            this.btnAdjustMergedMasterOH.Size = new System.Drawing.Size(118, 20);
            this.btnAdjustMergedMasterOH.TabIndex = 250;
            this.btnAdjustMergedMasterOH.Text = "Adjust  Qty";
            this.btnAdjustMergedMasterOH.Click += new System.EventHandler(this.btnAdjustMergedMasterOH_Click);
            // 
            // labelControl18
            // 
            this.labelControl18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl18.Location = new System.Drawing.Point(383, 7);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(95, 13);
            this.labelControl18.TabIndex = 249;
            this.labelControl18.Text = "Expected Own Qty:";
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(981, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(62, 23);
            this.btnPrint.TabIndex = 15;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton1.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton1.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.Image")));
            this.simpleButton1.Location = new System.Drawing.Point(92, 2);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(91, 23);
            this.simpleButton1.TabIndex = 14;
            this.simpleButton1.Text = "Format Dates";
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(2, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsItemAnalysis;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl1.Location = new System.Drawing.Point(0, 84);
            this.gridControl1.MainView = this.gvAnalysis;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1045, 490);
            this.gridControl1.TabIndex = 12;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAnalysis});
            // 
            // bsItemAnalysis
            // 
            this.bsItemAnalysis.DataSource = typeof(Inventories.ItemAnalysis);
            // 
            // gvAnalysis
            // 
            this.gvAnalysis.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTransType,
            this.colTransDate,
            this.colDivision,
            this.colCustSuppNo,
            this.colTransNo,
            this.colConsignment,
            this.colPartNumber,
            this.colDescription,
            this.colQty1,
            this.colQty2,
            this.colQty3,
            this.colOHQty,
            this.colConsOHQty});
            this.gvAnalysis.GridControl = this.gridControl1;
            this.gvAnalysis.GroupCount = 1;
            this.gvAnalysis.Name = "gvAnalysis";
            this.gvAnalysis.OptionsView.EnableAppearanceEvenRow = true;
            this.gvAnalysis.OptionsView.EnableAppearanceOddRow = true;
            this.gvAnalysis.OptionsView.ShowGroupPanel = false;
            this.gvAnalysis.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDivision, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colTransType
            // 
            this.colTransType.FieldName = "TransType";
            this.colTransType.Name = "colTransType";
            this.colTransType.OptionsColumn.AllowEdit = false;
            this.colTransType.OptionsColumn.AllowFocus = false;
            this.colTransType.OptionsColumn.FixedWidth = true;
            this.colTransType.OptionsColumn.ReadOnly = true;
            this.colTransType.Visible = true;
            this.colTransType.VisibleIndex = 0;
            // 
            // colTransDate
            // 
            this.colTransDate.FieldName = "TransDate";
            this.colTransDate.Name = "colTransDate";
            this.colTransDate.OptionsColumn.AllowEdit = false;
            this.colTransDate.OptionsColumn.FixedWidth = true;
            this.colTransDate.OptionsColumn.ReadOnly = true;
            this.colTransDate.Visible = true;
            this.colTransDate.VisibleIndex = 1;
            this.colTransDate.Width = 80;
            // 
            // colDivision
            // 
            this.colDivision.FieldName = "Division";
            this.colDivision.Name = "colDivision";
            this.colDivision.Visible = true;
            this.colDivision.VisibleIndex = 1;
            // 
            // colCustSuppNo
            // 
            this.colCustSuppNo.Caption = "CS No";
            this.colCustSuppNo.FieldName = "CustSuppNo";
            this.colCustSuppNo.Name = "colCustSuppNo";
            this.colCustSuppNo.OptionsColumn.AllowEdit = false;
            this.colCustSuppNo.OptionsColumn.AllowFocus = false;
            this.colCustSuppNo.OptionsColumn.FixedWidth = true;
            this.colCustSuppNo.OptionsColumn.ReadOnly = true;
            this.colCustSuppNo.Visible = true;
            this.colCustSuppNo.VisibleIndex = 2;
            this.colCustSuppNo.Width = 80;
            // 
            // colTransNo
            // 
            this.colTransNo.FieldName = "TransNo";
            this.colTransNo.Name = "colTransNo";
            this.colTransNo.OptionsColumn.FixedWidth = true;
            this.colTransNo.OptionsColumn.ReadOnly = true;
            this.colTransNo.Visible = true;
            this.colTransNo.VisibleIndex = 3;
            this.colTransNo.Width = 90;
            // 
            // colConsignment
            // 
            this.colConsignment.Caption = "Cons";
            this.colConsignment.FieldName = "Consignment";
            this.colConsignment.Name = "colConsignment";
            this.colConsignment.OptionsColumn.AllowEdit = false;
            this.colConsignment.OptionsColumn.AllowFocus = false;
            this.colConsignment.OptionsColumn.AllowSize = false;
            this.colConsignment.OptionsColumn.FixedWidth = true;
            this.colConsignment.OptionsColumn.ReadOnly = true;
            this.colConsignment.Visible = true;
            this.colConsignment.VisibleIndex = 4;
            this.colConsignment.Width = 50;
            // 
            // colPartNumber
            // 
            this.colPartNumber.Caption = "Itemcode";
            this.colPartNumber.FieldName = "PartNumber";
            this.colPartNumber.Name = "colPartNumber";
            this.colPartNumber.OptionsColumn.AllowEdit = false;
            this.colPartNumber.OptionsColumn.AllowFocus = false;
            this.colPartNumber.OptionsColumn.AllowSize = false;
            this.colPartNumber.OptionsColumn.FixedWidth = true;
            this.colPartNumber.OptionsColumn.ReadOnly = true;
            this.colPartNumber.Visible = true;
            this.colPartNumber.VisibleIndex = 5;
            this.colPartNumber.Width = 130;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 6;
            this.colDescription.Width = 394;
            // 
            // colQty1
            // 
            this.colQty1.Caption = "Qty";
            this.colQty1.DisplayFormat.FormatString = "{0:N2}";
            this.colQty1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQty1.FieldName = "Qty1";
            this.colQty1.Name = "colQty1";
            this.colQty1.OptionsColumn.AllowEdit = false;
            this.colQty1.OptionsColumn.AllowSize = false;
            this.colQty1.OptionsColumn.FixedWidth = true;
            this.colQty1.OptionsColumn.ReadOnly = true;
            this.colQty1.Visible = true;
            this.colQty1.VisibleIndex = 7;
            this.colQty1.Width = 60;
            // 
            // colQty2
            // 
            this.colQty2.Caption = "Own Qty";
            this.colQty2.DisplayFormat.FormatString = "{0:N2}";
            this.colQty2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQty2.FieldName = "Qty2";
            this.colQty2.Name = "colQty2";
            this.colQty2.OptionsColumn.AllowEdit = false;
            this.colQty2.OptionsColumn.AllowFocus = false;
            this.colQty2.OptionsColumn.AllowSize = false;
            this.colQty2.OptionsColumn.FixedWidth = true;
            this.colQty2.OptionsColumn.ReadOnly = true;
            this.colQty2.Visible = true;
            this.colQty2.VisibleIndex = 8;
            this.colQty2.Width = 60;
            // 
            // colQty3
            // 
            this.colQty3.Caption = "Con Qty";
            this.colQty3.DisplayFormat.FormatString = "{0:N2}";
            this.colQty3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQty3.FieldName = "Qty3";
            this.colQty3.Name = "colQty3";
            this.colQty3.OptionsColumn.AllowEdit = false;
            this.colQty3.OptionsColumn.AllowFocus = false;
            this.colQty3.OptionsColumn.AllowSize = false;
            this.colQty3.OptionsColumn.FixedWidth = true;
            this.colQty3.OptionsColumn.ReadOnly = true;
            this.colQty3.Visible = true;
            this.colQty3.VisibleIndex = 9;
            this.colQty3.Width = 60;
            // 
            // colOHQty
            // 
            this.colOHQty.Caption = "OwnOH";
            this.colOHQty.DisplayFormat.FormatString = "{0:N2}";
            this.colOHQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOHQty.FieldName = "OHQty";
            this.colOHQty.Name = "colOHQty";
            this.colOHQty.OptionsColumn.AllowEdit = false;
            this.colOHQty.OptionsColumn.AllowFocus = false;
            this.colOHQty.OptionsColumn.AllowSize = false;
            this.colOHQty.OptionsColumn.FixedWidth = true;
            this.colOHQty.OptionsColumn.ReadOnly = true;
            this.colOHQty.Visible = true;
            this.colOHQty.VisibleIndex = 10;
            this.colOHQty.Width = 60;
            // 
            // colConsOHQty
            // 
            this.colConsOHQty.Caption = "ConsOH";
            this.colConsOHQty.DisplayFormat.FormatString = "{0:N2}";
            this.colConsOHQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colConsOHQty.FieldName = "ConsOHQty";
            this.colConsOHQty.Name = "colConsOHQty";
            this.colConsOHQty.OptionsColumn.AllowEdit = false;
            this.colConsOHQty.OptionsColumn.AllowFocus = false;
            this.colConsOHQty.OptionsColumn.AllowSize = false;
            this.colConsOHQty.OptionsColumn.FixedWidth = true;
            this.colConsOHQty.OptionsColumn.ReadOnly = true;
            this.colConsOHQty.Visible = true;
            this.colConsOHQty.VisibleIndex = 11;
            this.colConsOHQty.Width = 60;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(11, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(54, 13);
            this.labelControl1.TabIndex = 11;
            this.labelControl1.Text = "Item Code:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(220, 9);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(57, 13);
            this.labelControl2.TabIndex = 12;
            this.labelControl2.Text = "Description:";
            // 
            // txtPartnumber
            // 
            this.txtPartnumber.EditValue = "";
            this.txtPartnumber.Location = new System.Drawing.Point(75, 7);
            this.txtPartnumber.Name = "txtPartnumber";
            this.txtPartnumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtPartnumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtPartnumber.Properties.MaxLength = 30;
            this.txtPartnumber.Size = new System.Drawing.Size(142, 20);
            this.txtPartnumber.TabIndex = 9;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(284, 7);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.MaxLength = 100;
            this.txtDescription.Size = new System.Drawing.Size(333, 20);
            this.txtDescription.TabIndex = 10;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(627, 8);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(87, 13);
            this.labelControl3.TabIndex = 14;
            this.labelControl3.Text = "Current Own Qty:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(783, 8);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(89, 13);
            this.labelControl4.TabIndex = 15;
            this.labelControl4.Text = "Current Cons Qty:";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.panelControl4);
            this.panelControl2.Controls.Add(this.panelControl3);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1045, 84);
            this.panelControl2.TabIndex = 11;
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.deFromDate);
            this.panelControl4.Controls.Add(this.btnAnalize);
            this.panelControl4.Controls.Add(this.labelControl1);
            this.panelControl4.Controls.Add(this.labelControl2);
            this.panelControl4.Controls.Add(this.labelControl10);
            this.panelControl4.Controls.Add(this.txtPartnumber);
            this.panelControl4.Controls.Add(this.txtDescription);
            this.panelControl4.Controls.Add(this.txtTotalCost);
            this.panelControl4.Controls.Add(this.labelControl3);
            this.panelControl4.Controls.Add(this.labelControl9);
            this.panelControl4.Controls.Add(this.labelControl4);
            this.panelControl4.Controls.Add(this.txtCostPerUnit);
            this.panelControl4.Controls.Add(this.txtOHQty);
            this.panelControl4.Controls.Add(this.labelControl8);
            this.panelControl4.Controls.Add(this.txtConsOHQty);
            this.panelControl4.Controls.Add(this.txtUnits);
            this.panelControl4.Controls.Add(this.labelControl6);
            this.panelControl4.Controls.Add(this.labelControl7);
            this.panelControl4.Controls.Add(this.labelControl5);
            this.panelControl4.Controls.Add(this.txtConsOHQtyUnits);
            this.panelControl4.Controls.Add(this.txtOHQtyUnits);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Location = new System.Drawing.Point(2, 2);
            this.panelControl4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1041, 52);
            this.panelControl4.TabIndex = 221;
            // 
            // deFromDate
            // 
            this.deFromDate.EditValue = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.deFromDate.Location = new System.Drawing.Point(75, 30);
            this.deFromDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.deFromDate.Name = "deFromDate";
            this.deFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deFromDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deFromDate.Size = new System.Drawing.Size(142, 20);
            this.deFromDate.TabIndex = 217;
            // 
            // btnAnalize
            // 
            this.btnAnalize.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAnalize.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAnalize.Image = ((System.Drawing.Image)(resources.GetObject("btnAnalize.Image")));
            this.btnAnalize.Location = new System.Drawing.Point(950, 0);
            this.btnAnalize.Name = "btnAnalize";
            this.btnAnalize.Size = new System.Drawing.Size(91, 52);
            this.btnAnalize.TabIndex = 220;
            this.btnAnalize.Text = "Analize";
            this.btnAnalize.Click += new System.EventHandler(this.btnAnalize_Click);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(10, 31);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(54, 13);
            this.labelControl10.TabIndex = 218;
            this.labelControl10.Text = "From Date:";
            // 
            // txtTotalCost
            // 
            this.txtTotalCost.EditValue = "0";
            this.txtTotalCost.Location = new System.Drawing.Point(450, 30);
            this.txtTotalCost.Name = "txtTotalCost";
            this.txtTotalCost.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtTotalCost.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtTotalCost.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtTotalCost.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalCost.Properties.ReadOnly = true;
            this.txtTotalCost.Size = new System.Drawing.Size(71, 20);
            this.txtTotalCost.TabIndex = 216;
            this.txtTotalCost.TabStop = false;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(356, 31);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(84, 13);
            this.labelControl9.TabIndex = 215;
            this.labelControl9.Text = "Total Cons Value:";
            // 
            // txtCostPerUnit
            // 
            this.txtCostPerUnit.EditValue = "0";
            this.txtCostPerUnit.Location = new System.Drawing.Point(284, 30);
            this.txtCostPerUnit.Name = "txtCostPerUnit";
            this.txtCostPerUnit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCostPerUnit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCostPerUnit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCostPerUnit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCostPerUnit.Properties.ReadOnly = true;
            this.txtCostPerUnit.Size = new System.Drawing.Size(46, 20);
            this.txtCostPerUnit.TabIndex = 214;
            this.txtCostPerUnit.TabStop = false;
            // 
            // txtOHQty
            // 
            this.txtOHQty.EditValue = "0";
            this.txtOHQty.Location = new System.Drawing.Point(720, 7);
            this.txtOHQty.Name = "txtOHQty";
            this.txtOHQty.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtOHQty.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtOHQty.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtOHQty.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOHQty.Properties.ReadOnly = true;
            this.txtOHQty.Size = new System.Drawing.Size(43, 20);
            this.txtOHQty.TabIndex = 205;
            this.txtOHQty.TabStop = false;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(223, 31);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(55, 13);
            this.labelControl8.TabIndex = 213;
            this.labelControl8.Text = "Cost / Unit:";
            // 
            // txtConsOHQty
            // 
            this.txtConsOHQty.EditValue = "0";
            this.txtConsOHQty.Location = new System.Drawing.Point(878, 7);
            this.txtConsOHQty.Name = "txtConsOHQty";
            this.txtConsOHQty.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtConsOHQty.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtConsOHQty.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtConsOHQty.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtConsOHQty.Properties.ReadOnly = true;
            this.txtConsOHQty.Size = new System.Drawing.Size(43, 20);
            this.txtConsOHQty.TabIndex = 206;
            this.txtConsOHQty.TabStop = false;
            // 
            // txtUnits
            // 
            this.txtUnits.EditValue = "0";
            this.txtUnits.Location = new System.Drawing.Point(573, 30);
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtUnits.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtUnits.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtUnits.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtUnits.Properties.ReadOnly = true;
            this.txtUnits.Size = new System.Drawing.Size(43, 20);
            this.txtUnits.TabIndex = 212;
            this.txtUnits.TabStop = false;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(620, 31);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(94, 13);
            this.labelControl6.TabIndex = 207;
            this.labelControl6.Text = "Current Own UQty:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(538, 31);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(28, 13);
            this.labelControl7.TabIndex = 211;
            this.labelControl7.Text = "Units:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(776, 31);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(96, 13);
            this.labelControl5.TabIndex = 208;
            this.labelControl5.Text = "Current Cons UQty:";
            // 
            // txtConsOHQtyUnits
            // 
            this.txtConsOHQtyUnits.EditValue = "0";
            this.txtConsOHQtyUnits.Location = new System.Drawing.Point(878, 30);
            this.txtConsOHQtyUnits.Name = "txtConsOHQtyUnits";
            this.txtConsOHQtyUnits.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtConsOHQtyUnits.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtConsOHQtyUnits.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtConsOHQtyUnits.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtConsOHQtyUnits.Properties.ReadOnly = true;
            this.txtConsOHQtyUnits.Size = new System.Drawing.Size(43, 20);
            this.txtConsOHQtyUnits.TabIndex = 210;
            this.txtConsOHQtyUnits.TabStop = false;
            // 
            // txtOHQtyUnits
            // 
            this.txtOHQtyUnits.EditValue = "0";
            this.txtOHQtyUnits.Location = new System.Drawing.Point(720, 30);
            this.txtOHQtyUnits.Name = "txtOHQtyUnits";
            this.txtOHQtyUnits.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtOHQtyUnits.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtOHQtyUnits.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtOHQtyUnits.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOHQtyUnits.Properties.ReadOnly = true;
            this.txtOHQtyUnits.Size = new System.Drawing.Size(43, 20);
            this.txtOHQtyUnits.TabIndex = 209;
            this.txtOHQtyUnits.TabStop = false;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.txtSize);
            this.panelControl3.Controls.Add(this.labelControl15);
            this.panelControl3.Controls.Add(this.txtAliasConsOHQty);
            this.panelControl3.Controls.Add(this.txtAliasOHQty);
            this.panelControl3.Controls.Add(this.labelControl11);
            this.panelControl3.Controls.Add(this.labelControl12);
            this.panelControl3.Controls.Add(this.txtColour);
            this.panelControl3.Controls.Add(this.txtAlias);
            this.panelControl3.Controls.Add(this.labelControl13);
            this.panelControl3.Controls.Add(this.labelControl14);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(2, 54);
            this.panelControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1041, 28);
            this.panelControl3.TabIndex = 219;
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(406, 5);
            this.txtSize.Name = "txtSize";
            this.txtSize.Properties.MaxLength = 100;
            this.txtSize.Size = new System.Drawing.Size(107, 20);
            this.txtSize.TabIndex = 215;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(379, 7);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(23, 13);
            this.labelControl15.TabIndex = 216;
            this.labelControl15.Text = "Size:";
            // 
            // txtAliasConsOHQty
            // 
            this.txtAliasConsOHQty.EditValue = "0";
            this.txtAliasConsOHQty.Location = new System.Drawing.Point(777, 5);
            this.txtAliasConsOHQty.Name = "txtAliasConsOHQty";
            this.txtAliasConsOHQty.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtAliasConsOHQty.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAliasConsOHQty.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtAliasConsOHQty.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAliasConsOHQty.Properties.ReadOnly = true;
            this.txtAliasConsOHQty.Size = new System.Drawing.Size(43, 20);
            this.txtAliasConsOHQty.TabIndex = 214;
            this.txtAliasConsOHQty.TabStop = false;
            // 
            // txtAliasOHQty
            // 
            this.txtAliasOHQty.EditValue = "0";
            this.txtAliasOHQty.Location = new System.Drawing.Point(621, 5);
            this.txtAliasOHQty.Name = "txtAliasOHQty";
            this.txtAliasOHQty.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtAliasOHQty.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAliasOHQty.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtAliasOHQty.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAliasOHQty.Properties.ReadOnly = true;
            this.txtAliasOHQty.Size = new System.Drawing.Size(43, 20);
            this.txtAliasOHQty.TabIndex = 213;
            this.txtAliasOHQty.TabStop = false;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(683, 7);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(89, 13);
            this.labelControl11.TabIndex = 212;
            this.labelControl11.Text = "Current Cons Qty:";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(529, 7);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(87, 13);
            this.labelControl12.TabIndex = 211;
            this.labelControl12.Text = "Current Own Qty:";
            // 
            // txtColour
            // 
            this.txtColour.Location = new System.Drawing.Point(258, 5);
            this.txtColour.Name = "txtColour";
            this.txtColour.Properties.MaxLength = 100;
            this.txtColour.Size = new System.Drawing.Size(107, 20);
            this.txtColour.TabIndex = 208;
            // 
            // txtAlias
            // 
            this.txtAlias.EditValue = "";
            this.txtAlias.Location = new System.Drawing.Point(67, 5);
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtAlias.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAlias.Properties.MaxLength = 30;
            this.txtAlias.Size = new System.Drawing.Size(142, 20);
            this.txtAlias.TabIndex = 207;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(217, 7);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(35, 13);
            this.labelControl13.TabIndex = 210;
            this.labelControl13.Text = "Colour:";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(33, 7);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(26, 13);
            this.labelControl14.TabIndex = 209;
            this.labelControl14.Text = "Alias:";
            // 
            // frmInventoryItemAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1045, 601);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "frmInventoryItemAnalysis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inventory Item Analysis";
            this.Load += new System.EventHandler(this.frmInventoryItemAnalysis_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedWH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.suConsQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.suOwnQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItemAnalysis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAnalysis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartnumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostPerUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOHQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsOHQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsOHQtyUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOHQtyUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAliasConsOHQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAliasOHQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColour.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlias.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion





    }
}
