namespace MiraLin
{
    partial class frmValreRio
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmValreRio));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SerializableAppearanceObject EditorButtonObj1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject EditorButtonObj2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.labelControl29.Size = new System.Drawing.Size(92, 16);
            this.labelControl29.TabIndex = 37;
            this.labelControl29.Text = "Credit Exchange";
            // 
            // txtTotalCredits
            // 
            this.txtTotalCredits.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsValrerioSummary, "TotalCredits", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N2"));
            this.txtTotalCredits.EditValue = "0.00";
            this.txtTotalCredits.Location = new System.Drawing.Point(111, 103);
            this.txtTotalCredits.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTotalCredits.Name = "txtTotalCredits";
            this.txtTotalCredits.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtTotalCredits.Properties.Appearance.Options.UseFont = true;
            this.txtTotalCredits.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalCredits.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtTotalCredits.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtTotalCredits.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtTotalCredits.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtTotalCredits.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTotalCredits.Properties.ReadOnly = true;
            this.txtTotalCredits.Size = new System.Drawing.Size(95, 22);
            this.txtTotalCredits.TabIndex = 30;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(23, 107);
            this.labelControl17.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(73, 16);
            this.labelControl17.TabIndex = 29;
            this.labelControl17.Text = "Total Credits";
            // 
            // txtAccountCredits
            // 
            this.txtAccountCredits.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsValrerioSummary, "AccCreditNotes", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N2"));
            this.txtAccountCredits.EditValue = "0.00";
            this.txtAccountCredits.Location = new System.Drawing.Point(111, 52);
            this.txtAccountCredits.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAccountCredits.Name = "txtAccountCredits";
            this.txtAccountCredits.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtAccountCredits.Properties.Appearance.Options.UseFont = true;
            this.txtAccountCredits.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccountCredits.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtAccountCredits.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtAccountCredits.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtAccountCredits.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtAccountCredits.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAccountCredits.Properties.ReadOnly = true;
            this.txtAccountCredits.Size = new System.Drawing.Size(95, 22);
            this.txtAccountCredits.TabIndex = 28;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(6, 55);
            this.labelControl16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(89, 16);
            this.labelControl16.TabIndex = 27;
            this.labelControl16.Text = "Account Credits";
            // 
            // txtCashCredits
            // 
            this.txtCashCredits.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsValrerioSummary, "CashCreditNotes", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N2"));
            this.txtCashCredits.EditValue = "0.00";
            this.txtCashCredits.Location = new System.Drawing.Point(111, 26);
            this.txtCashCredits.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCashCredits.Name = "txtCashCredits";
            this.txtCashCredits.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtCashCredits.Properties.Appearance.Options.UseFont = true;
            this.txtCashCredits.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCashCredits.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtCashCredits.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCashCredits.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtCashCredits.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtCashCredits.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCashCredits.Properties.ReadOnly = true;
            this.txtCashCredits.Size = new System.Drawing.Size(95, 22);
            this.txtCashCredits.TabIndex = 26;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(23, 30);
            this.labelControl15.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(72, 16);
            this.labelControl15.TabIndex = 25;
            this.labelControl15.Text = "Cash Credits";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(99, 6);
            this.labelControl14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(70, 16);
            this.labelControl14.TabIndex = 24;
            this.labelControl14.Text = "Credit Notes";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(2, 2);
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(1267, 530);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.flyoutPanel);
            this.xtraTabPage1.Controls.Add(this.progressPanel1);
            this.xtraTabPage1.Controls.Add(this.grdInvoiceList);
            this.xtraTabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1260, 497);
            this.xtraTabPage1.Text = "Invoice List";
            // 
            // flyoutPanel
            // 
            this.flyoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flyoutPanel.Controls.Add(this.rgOptions);
            this.flyoutPanel.Location = new System.Drawing.Point(268, 306);
            this.flyoutPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flyoutPanel.Name = "flyoutPanel";
            this.flyoutPanel.Options.CloseOnOuterClick = true;
            this.flyoutPanel.OptionsBeakPanel.BeakLocation = DevExpress.Utils.BeakPanelBeakLocation.Top;
            this.flyoutPanel.OptionsButtonPanel.ButtonPanelHeight = 36;
            toolTipItem1.Text = "Exit";
            superToolTip1.Items.Add(toolTipItem1);
            this.flyoutPanel.OptionsButtonPanel.Buttons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.Utils.PeekFormButton("Button", ((System.Drawing.Image)(resources.GetObject("flyoutPanel.OptionsButtonPanel.Buttons"))), -1, DevExpress.XtraEditors.ButtonPanel.ImageLocation.Default, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Exit", false, -1, true, superToolTip1, true, false, true, null, "Exit", -1, false)});
            this.flyoutPanel.Size = new System.Drawing.Size(285, 40);
            this.flyoutPanel.TabIndex = 32;
            // 
            // rgOptions
            // 
            this.rgOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgOptions.Location = new System.Drawing.Point(0, 0);
            this.rgOptions.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rgOptions.Name = "rgOptions";
            this.rgOptions.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "By Cashdrawer"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "By Payment Type")});
            this.rgOptions.Size = new System.Drawing.Size(283, 38);
            this.rgOptions.TabIndex = 0;
            this.rgOptions.SelectedIndexChanged += new System.EventHandler(this.rgOptions_SelectedIndexChanged);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.progressPanel1.AppearanceCaption.Options.UseFont = true;
            this.progressPanel1.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.progressPanel1.AppearanceDescription.Options.UseFont = true;
            this.progressPanel1.Location = new System.Drawing.Point(421, 142);
            this.progressPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(205, 81);
            this.progressPanel1.TabIndex = 1;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // grdInvoiceList
            // 
            this.grdInvoiceList.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdInvoiceList.DataSource = this.bsPayment;
            this.grdInvoiceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdInvoiceList.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdInvoiceList.Location = new System.Drawing.Point(0, 0);
            this.grdInvoiceList.MainView = this.grvInvoiceList;
            this.grdInvoiceList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdInvoiceList.Name = "grdInvoiceList";
            this.grdInvoiceList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ripInvoiceNumber,
            this.ripCustomer});
            this.grdInvoiceList.Size = new System.Drawing.Size(1260, 497);
            this.grdInvoiceList.TabIndex = 0;
            this.grdInvoiceList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvInvoiceList});
            // 
            // bsPayment
            // 
            this.bsPayment.DataSource = typeof(MelvinixDataLib.FinancialDLLinq.ValreRioPaymentInfo);
            // 
            // grvInvoiceList
            // 
            this.grvInvoiceList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colReceiptNumber,
            this.colInvoiceNumber,
            this.colPaymentDate,
            this.colCustomerNumber,
            this.colCustomerName,
            this.colTillNo,
            this.colCashDrawer,
            this.colPaymentType,
            this.colAmountDue,
            this.colUser});
            this.grvInvoiceList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.grvInvoiceList.GridControl = this.grdInvoiceList;
            this.grvInvoiceList.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountDue", this.colAmountDue, "{0:N2}")});
            this.grvInvoiceList.IndicatorWidth = 20;
            this.grvInvoiceList.Name = "grvInvoiceList";
            this.grvInvoiceList.OptionsBehavior.Editable = false;
            this.grvInvoiceList.OptionsView.EnableAppearanceEvenRow = true;
            this.grvInvoiceList.OptionsView.EnableAppearanceOddRow = true;
            this.grvInvoiceList.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colReceiptNumber, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grvInvoiceList.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.grvInvoiceList_RowClick);
            this.grvInvoiceList.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.grvInvoiceList_RowCellClick);
            this.grvInvoiceList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grvInvoiceList_MouseUp);
            // 
            // colReceiptNumber
            // 
            this.colReceiptNumber.Caption = "Receipt #";
            this.colReceiptNumber.FieldName = "ReceiptNumber";
            this.colReceiptNumber.Name = "colReceiptNumber";
            this.colReceiptNumber.OptionsColumn.AllowEdit = false;
            this.colReceiptNumber.OptionsColumn.FixedWidth = true;
            this.colReceiptNumber.OptionsColumn.ReadOnly = true;
            this.colReceiptNumber.Visible = true;
            this.colReceiptNumber.VisibleIndex = 0;
            this.colReceiptNumber.Width = 90;
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.Caption = "Invoice #";
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            this.colInvoiceNumber.OptionsColumn.AllowEdit = false;
            this.colInvoiceNumber.OptionsColumn.ReadOnly = true;
            this.colInvoiceNumber.Visible = true;
            this.colInvoiceNumber.VisibleIndex = 1;
            this.colInvoiceNumber.Width = 80;
            // 
            // colPaymentDate
            // 
            this.colPaymentDate.Caption = "Date";
            this.colPaymentDate.DisplayFormat.FormatString = "d";
            this.colPaymentDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colPaymentDate.FieldName = "PaymentDate";
            this.colPaymentDate.Name = "colPaymentDate";
            this.colPaymentDate.OptionsColumn.AllowEdit = false;
            this.colPaymentDate.OptionsColumn.AllowFocus = false;
            this.colPaymentDate.OptionsColumn.AllowMove = false;
            this.colPaymentDate.OptionsColumn.FixedWidth = true;
            this.colPaymentDate.OptionsColumn.ReadOnly = true;
            this.colPaymentDate.Visible = true;
            this.colPaymentDate.VisibleIndex = 2;
            this.colPaymentDate.Width = 70;
            // 
            // colCustomerNumber
            // 
            this.colCustomerNumber.Caption = "Cust#";
            this.colCustomerNumber.FieldName = "CustomerNumber";
            this.colCustomerNumber.Name = "colCustomerNumber";
            this.colCustomerNumber.OptionsColumn.AllowEdit = false;
            this.colCustomerNumber.OptionsColumn.AllowFocus = false;
            this.colCustomerNumber.OptionsColumn.FixedWidth = true;
            this.colCustomerNumber.OptionsColumn.ReadOnly = true;
            this.colCustomerNumber.Visible = true;
            this.colCustomerNumber.VisibleIndex = 3;
            this.colCustomerNumber.Width = 50;
            // 
            // colCustomerName
            // 
            this.colCustomerName.Caption = "Customer";
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 4;
            this.colCustomerName.Width = 155;
            // 
            // colTillNo
            // 
            this.colTillNo.Caption = "Till/PC";
            this.colTillNo.FieldName = "TillNo";
            this.colTillNo.Name = "colTillNo";
            this.colTillNo.OptionsColumn.AllowEdit = false;
            this.colTillNo.OptionsColumn.ReadOnly = true;
            this.colTillNo.Visible = true;
            this.colTillNo.VisibleIndex = 5;
            this.colTillNo.Width = 44;
            // 
            // colCashDrawer
            // 
            this.colCashDrawer.Caption = "Cash Drawer";
            this.colCashDrawer.FieldName = "CashDrawer";
            this.colCashDrawer.Name = "colCashDrawer";
            this.colCashDrawer.OptionsColumn.AllowEdit = false;
            this.colCashDrawer.OptionsColumn.ReadOnly = true;
            this.colCashDrawer.Visible = true;
            this.colCashDrawer.VisibleIndex = 9;
            this.colCashDrawer.Width = 178;
            // 
            // colPaymentType
            // 
            this.colPaymentType.Caption = "Payment Type";
            this.colPaymentType.FieldName = "PaymentType";
            this.colPaymentType.Name = "colPaymentType";
            this.colPaymentType.OptionsColumn.AllowEdit = false;
            this.colPaymentType.OptionsColumn.ReadOnly = true;
            this.colPaymentType.Visible = true;
            this.colPaymentType.VisibleIndex = 6;
            this.colPaymentType.Width = 79;
            // 
            // colAmountDue
            // 
            this.colAmountDue.Caption = "Amount";
            this.colAmountDue.DisplayFormat.FormatString = "{0:N2}";
            this.colAmountDue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountDue.FieldName = "AmountDue";
            this.colAmountDue.GroupFormat.FormatString = "{0:N2}";
            this.colAmountDue.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountDue.Name = "colAmountDue";
            this.colAmountDue.OptionsColumn.AllowEdit = false;
            this.colAmountDue.OptionsColumn.ReadOnly = true;
            this.colAmountDue.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountDue", "{0:N2}")});
            this.colAmountDue.Visible = true;
            this.colAmountDue.VisibleIndex = 7;
            this.colAmountDue.Width = 71;
            // 
            // colUser
            // 
            this.colUser.FieldName = "User";
            this.colUser.Name = "colUser";
            this.colUser.OptionsColumn.AllowEdit = false;
            this.colUser.OptionsColumn.ReadOnly = true;
            this.colUser.Visible = true;
            this.colUser.VisibleIndex = 8;
            this.colUser.Width = 46;
            // 
            // ripInvoiceNumber
            // 
            this.ripInvoiceNumber.AutoHeight = false;
            this.ripInvoiceNumber.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Zoom, "", -1, true, true, true, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), EditorButtonObj1, "", null, null, true)});
            this.ripInvoiceNumber.Name = "ripInvoiceNumber";
            this.ripInvoiceNumber.Click += new System.EventHandler(this.ripInvoiceNumber_Click);
            // 
            // ripCustomer
            // 
            this.ripCustomer.AutoHeight = false;
            this.ripCustomer.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ripCustomer.Name = "ripCustomer";
            this.ripCustomer.Click += new System.EventHandler(this.ripCustomer_Click);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.grdDivision);
            this.xtraTabPage2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1260, 472);
            this.xtraTabPage2.Text = "Division List";
            // 
            // grdDivision
            // 
            this.grdDivision.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdDivision.DataSource = this.bsValreRioWarehouseInfo;
            this.grdDivision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDivision.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdDivision.Location = new System.Drawing.Point(0, 0);
            this.grdDivision.MainView = this.grvDivisions;
            this.grdDivision.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdDivision.Name = "grdDivision";
            this.grdDivision.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rbtnWarehouseInvoices});
            this.grdDivision.Size = new System.Drawing.Size(1260, 472);
            this.grdDivision.TabIndex = 0;
            this.grdDivision.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDivisions});
            // 
            // bsValreRioWarehouseInfo
            // 
            this.bsValreRioWarehouseInfo.DataSource = typeof(MelvinixDataLib.FinancialDLLinq.ValreRioWarehouseInfo);
            // 
            // grvDivisions
            // 
            this.grvDivisions.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.grvDivisions.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Green;
            this.grvDivisions.Appearance.FocusedRow.Options.UseBackColor = true;
            this.grvDivisions.Appearance.FocusedRow.Options.UseForeColor = true;
            this.grvDivisions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWarehouse,
            this.colInvoices,
            this.colExclusive,
            this.colVAT,
            this.colInclusive});
            this.grvDivisions.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.grvDivisions.GridControl = this.grdDivision;
            this.grvDivisions.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Invoices", this.colInvoices, "{0:N0}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Exclusive", this.colExclusive, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "VAT", this.colVAT, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Inclusive", this.colInclusive, "{0:N2}")});
            this.grvDivisions.Name = "grvDivisions";
            this.grvDivisions.OptionsView.ShowFooter = true;
            this.grvDivisions.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colInvoices, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grvDivisions.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.grvDivisions_RowClick);
            this.grvDivisions.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.grvDivisions_RowCellClick);
            this.grvDivisions.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvDivisions_FocusedRowChanged);
            // 
            // colWarehouse
            // 
            this.colWarehouse.ColumnEdit = this.rbtnWarehouseInvoices;
            this.colWarehouse.FieldName = "Warehouse";
            this.colWarehouse.Name = "colWarehouse";
            this.colWarehouse.OptionsColumn.ReadOnly = true;
            this.colWarehouse.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colWarehouse.Visible = true;
            this.colWarehouse.VisibleIndex = 0;
            this.colWarehouse.Width = 206;
            // 
            // rbtnWarehouseInvoices
            // 
            this.rbtnWarehouseInvoices.AutoHeight = false;
            this.rbtnWarehouseInvoices.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), EditorButtonObj2, "", null, null, true)});
            this.rbtnWarehouseInvoices.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.rbtnWarehouseInvoices.Name = "rbtnWarehouseInvoices";
            this.rbtnWarehouseInvoices.Click += new System.EventHandler(this.rbtnWarehouseInvoices_Click);
            // 
            // colInvoices
            // 
            this.colInvoices.DisplayFormat.FormatString = "{0:N0}";
            this.colInvoices.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInvoices.FieldName = "Invoices";
            this.colInvoices.GroupFormat.FormatString = "{0:N0}";
            this.colInvoices.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInvoices.Name = "colInvoices";
            this.colInvoices.OptionsColumn.AllowEdit = false;
            this.colInvoices.OptionsColumn.ReadOnly = true;
            this.colInvoices.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Invoices", "{0:N0}")});
            this.colInvoices.Visible = true;
            this.colInvoices.VisibleIndex = 1;
            // 
            // colExclusive
            // 
            this.colExclusive.DisplayFormat.FormatString = "{0:N2}";
            this.colExclusive.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colExclusive.FieldName = "Exclusive";
            this.colExclusive.GroupFormat.FormatString = "{0:N2}";
            this.colExclusive.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colExclusive.Name = "colExclusive";
            this.colExclusive.OptionsColumn.AllowEdit = false;
            this.colExclusive.OptionsColumn.ReadOnly = true;
            this.colExclusive.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Exclusive", "{0:N2}")});
            this.colExclusive.Visible = true;
            this.colExclusive.VisibleIndex = 2;
            this.colExclusive.Width = 134;
            // 
            // colVAT
            // 
            this.colVAT.DisplayFormat.FormatString = "{0:N2}";
            this.colVAT.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colVAT.FieldName = "VAT";
            this.colVAT.GroupFormat.FormatString = "{0:N2}";
            this.colVAT.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colVAT.Name = "colVAT";
            this.colVAT.OptionsColumn.AllowEdit = false;
            this.colVAT.OptionsColumn.ReadOnly = true;
            this.colVAT.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "VAT", "{0:N2}")});
            this.colVAT.Visible = true;
            this.colVAT.VisibleIndex = 3;
            this.colVAT.Width = 134;
            // 
            // colInclusive
            // 
            this.colInclusive.DisplayFormat.FormatString = "{0:N2}";
            this.colInclusive.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInclusive.FieldName = "Inclusive";
            this.colInclusive.GroupFormat.FormatString = "{0:N2}";
            this.colInclusive.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInclusive.Name = "colInclusive";
            this.colInclusive.OptionsColumn.AllowEdit = false;
            this.colInclusive.OptionsColumn.ReadOnly = true;
            this.colInclusive.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Inclusive", "{0:N2}")});
            this.colInclusive.Visible = true;
            this.colInclusive.VisibleIndex = 4;
            this.colInclusive.Width = 144;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.gridControl2);
            this.xtraTabPage3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(1260, 472);
            this.xtraTabPage3.Text = "User List";
            // 
            // gridControl2
            // 
            this.gridControl2.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl2.DataSource = this.bsValreRioUserInfo;
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl2.Location = new System.Drawing.Point(0, 0);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(1260, 472);
            this.gridControl2.TabIndex = 0;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // bsValreRioUserInfo
            // 
            this.bsValreRioUserInfo.DataSource = typeof(MelvinixDataLib.FinancialDLLinq.ValreRioUserInfo);
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colUser1,
            this.colTill,
            this.colCash,
            this.colCheque,
            this.colCreditCard,
            this.colGiftCard,
            this.colBankTransfer,
            this.colLoyalty,
            this.colTotal});
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Cash", this.colCash, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Cheque", this.colCheque, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CreditCard", this.colCreditCard, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GiftCard", this.colGiftCard, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BankTransfer", this.colBankTransfer, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", this.colTotal, "{0:N2}")});
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.ShowFooter = true;
            // 
            // colUser1
            // 
            this.colUser1.FieldName = "User";
            this.colUser1.Name = "colUser1";
            this.colUser1.Visible = true;
            this.colUser1.VisibleIndex = 0;
            // 
            // colTill
            // 
            this.colTill.FieldName = "Till";
            this.colTill.Name = "colTill";
            this.colTill.Visible = true;
            this.colTill.VisibleIndex = 1;
            // 
            // colCash
            // 
            this.colCash.DisplayFormat.FormatString = "{0:N2}";
            this.colCash.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCash.FieldName = "Cash";
            this.colCash.GroupFormat.FormatString = "{0:N2}";
            this.colCash.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCash.Name = "colCash";
            this.colCash.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Cash", "{0:N2}")});
            this.colCash.Visible = true;
            this.colCash.VisibleIndex = 2;
            // 
            // colCheque
            // 
            this.colCheque.DisplayFormat.FormatString = "{0:N2}";
            this.colCheque.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCheque.FieldName = "Cheque";
            this.colCheque.GroupFormat.FormatString = "{0:N2}";
            this.colCheque.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCheque.Name = "colCheque";
            this.colCheque.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Cheque", "{0:N2}")});
            this.colCheque.Visible = true;
            this.colCheque.VisibleIndex = 3;
            // 
            // colCreditCard
            // 
            this.colCreditCard.DisplayFormat.FormatString = "{0:N2}";
            this.colCreditCard.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCreditCard.FieldName = "CreditCard";
            this.colCreditCard.GroupFormat.FormatString = "{0:N2}";
            this.colCreditCard.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCreditCard.Name = "colCreditCard";
            this.colCreditCard.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CreditCard", "{0:N2}")});
            this.colCreditCard.Visible = true;
            this.colCreditCard.VisibleIndex = 4;
            // 
            // colGiftCard
            // 
            this.colGiftCard.DisplayFormat.FormatString = "{0:N2}";
            this.colGiftCard.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colGiftCard.FieldName = "GiftCard";
            this.colGiftCard.GroupFormat.FormatString = "{0:N2}";
            this.colGiftCard.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colGiftCard.Name = "colGiftCard";
            this.colGiftCard.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GiftCard", "{0:N2}")});
            this.colGiftCard.Visible = true;
            this.colGiftCard.VisibleIndex = 5;
            // 
            // colBankTransfer
            // 
            this.colBankTransfer.DisplayFormat.FormatString = "{0:N2}";
            this.colBankTransfer.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBankTransfer.FieldName = "BankTransfer";
            this.colBankTransfer.GroupFormat.FormatString = "{0:N2}";
            this.colBankTransfer.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBankTransfer.Name = "colBankTransfer";
            this.colBankTransfer.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BankTransfer", "{0:N2}")});
            this.colBankTransfer.Visible = true;
            this.colBankTransfer.VisibleIndex = 6;
            // 
            // colLoyalty
            // 
            this.colLoyalty.DisplayFormat.FormatString = "{0:N2}";
            this.colLoyalty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLoyalty.FieldName = "Loyalty";
            this.colLoyalty.Name = "colLoyalty";
            this.colLoyalty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Loyalty", "{0:N2}")});
            this.colLoyalty.Visible = true;
            this.colLoyalty.VisibleIndex = 7;
            // 
            // colTotal
            // 
            this.colTotal.DisplayFormat.FormatString = "{0:N2}";
            this.colTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotal.FieldName = "Total";
            this.colTotal.GroupFormat.FormatString = "{0:N2}";
            this.colTotal.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotal.Name = "colTotal";
            this.colTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:N2}")});
            this.colTotal.Visible = true;
            this.colTotal.VisibleIndex = 8;
            // 
            // lblBranch
            // 
            this.lblBranch.Location = new System.Drawing.Point(528, 10);
            this.lblBranch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new System.Drawing.Size(39, 16);
            this.lblBranch.TabIndex = 40;
            this.lblBranch.Text = "Branch";
            // 
            // cmbBranch
            // 
            this.cmbBranch.Location = new System.Drawing.Point(574, 5);
            this.cmbBranch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbBranch.MenuManager = this.barManager1;
            this.cmbBranch.Name = "cmbBranch";
            this.cmbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBranch.Properties.DataSource = this.bsBranchCodes;
            this.cmbBranch.Properties.DisplayMember = "BranchCode";
            this.cmbBranch.Properties.ValueMember = "BranchCode";
            this.cmbBranch.Size = new System.Drawing.Size(93, 22);
            this.cmbBranch.TabIndex = 39;
            this.cmbBranch.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.cmbBranch_Closed);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbtnPaymenttype,
            this.bbtnShowCustomer});
            this.barManager1.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlTop.Size = new System.Drawing.Size(1271, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 878);
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlBottom.Size = new System.Drawing.Size(1271, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 878);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1271, 0);
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 878);
            // 
            // bbtnPaymenttype
            // 
            this.bbtnPaymenttype.Caption = "Show Payment Type Transaction";
            this.bbtnPaymenttype.Id = 0;
            this.bbtnPaymenttype.Name = "bbtnPaymenttype";
            this.bbtnPaymenttype.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnPaymenttype_ItemClick);
            // 
            // bbtnShowCustomer
            // 
            this.bbtnShowCustomer.Caption = "Show Customer";
            this.bbtnShowCustomer.Id = 1;
            this.bbtnShowCustomer.Name = "bbtnShowCustomer";
            this.bbtnShowCustomer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnShowCustomer_ItemClick);
            // 
            // bsBranchCodes
            // 
            this.bsBranchCodes.DataSource = typeof(MiraLin.Classes.LookupLists.BranchList);
            // 
            // btnPreview
            // 
            this.btnPreview.Enabled = false;
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(911, 2);
            this.btnPreview.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(87, 28);
            this.btnPreview.TabIndex = 38;
            this.btnPreview.Text = "Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            this.btnPreview.MouseEnter += new System.EventHandler(this.btnPreview_MouseEnter);
            // 
            // btnValreRio
            // 
            this.btnValreRio.Location = new System.Drawing.Point(788, 2);
            this.btnValreRio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnValreRio.Name = "btnValreRio";
            this.btnValreRio.Size = new System.Drawing.Size(87, 28);
            this.btnValreRio.TabIndex = 37;
            this.btnValreRio.Text = "ValreRio";
            this.btnValreRio.Visible = false;
            this.btnValreRio.Click += new System.EventHandler(this.btnValreRio_Click);
            // 
            // btnGetValreRio
            // 
            this.btnGetValreRio.Location = new System.Drawing.Point(695, 2);
            this.btnGetValreRio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetValreRio.Name = "btnGetValreRio";
            this.btnGetValreRio.Size = new System.Drawing.Size(87, 28);
            this.btnGetValreRio.TabIndex = 36;
            this.btnGetValreRio.Text = "Get ValreRio";
            this.btnGetValreRio.Click += new System.EventHandler(this.btnGetValreRio_Click);
            // 
            // chkByDate
            // 
            this.chkByDate.Location = new System.Drawing.Point(418, 6);
            this.chkByDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkByDate.Name = "chkByDate";
            this.chkByDate.Properties.Caption = "By Date";
            this.chkByDate.Size = new System.Drawing.Size(87, 20);
            this.chkByDate.TabIndex = 35;
            this.chkByDate.CheckedChanged += new System.EventHandler(this.chkByDate_CheckedChanged);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(274, 8);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(15, 16);
            this.labelControl12.TabIndex = 34;
            this.labelControl12.Text = "To";
            // 
            // deFrom
            // 
            this.deFrom.EditValue = new System.DateTime(2013, 12, 27, 14, 35, 35, 0);
            this.deFrom.Location = new System.Drawing.Point(151, 5);
            this.deFrom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.deFrom.Name = "deFrom";
            this.deFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deFrom.Size = new System.Drawing.Size(108, 22);
            this.deFrom.TabIndex = 31;
            this.deFrom.DateTimeChanged += new System.EventHandler(this.deFrom_DateTimeChanged);
            // 
            // deTo
            // 
            this.deTo.EditValue = new System.DateTime(2013, 12, 27, 14, 35, 45, 0);
            this.deTo.Location = new System.Drawing.Point(295, 5);
            this.deTo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.deTo.Name = "deTo";
            this.deTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deTo.Size = new System.Drawing.Size(108, 22);
            this.deTo.TabIndex = 32;
            this.deTo.DateTimeChanged += new System.EventHandler(this.deTo_DateTimeChanged);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(115, 10);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(30, 16);
            this.labelControl13.TabIndex = 33;
            this.labelControl13.Text = "From";
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = false;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(999, 2);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(82, 28);
            this.btnPrint.TabIndex = 30;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnPrint.MouseEnter += new System.EventHandler(this.btnPrint_MouseEnter);
            // 
            // btnClose
            // 
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(5, 2);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(82, 28);
            this.btnClose.TabIndex = 29;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        }
    }
}
