namespace MiraLin
{
    partial class frmStockToConsignment
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStockToConsignment));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.xtCCVLines = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.gCCCVline = new DevExpress.XtraGrid.GridControl();
            this.bsCCVLine = new System.Windows.Forms.BindingSource(this.components);
            this.gVCCVLine = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDelete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnDelete = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnPartNumber = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGRVQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPOQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTAX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAliasItemcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsCCVSerial = new System.Windows.Forms.BindingSource(this.components);
            this.gvSerials = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPartNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCCVNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFARegID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.btnDispatchAll = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.grpAmounts = new DevExpress.XtraEditors.PanelControl();
            this.txtInclusive = new DevExpress.XtraEditors.TextEdit();
            this.bsCCVHeader = new System.Windows.Forms.BindingSource(this.components);
            this.txtVAT = new DevExpress.XtraEditors.TextEdit();
            this.txtExclusive = new DevExpress.XtraEditors.TextEdit();
            this.txtSubTotal = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txtNotes = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.txtCCVNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtUser = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.grpSupplier = new DevExpress.XtraEditors.GroupControl();
            this.txtSuppAddCode = new DevExpress.XtraEditors.TextEdit();
            this.txtSuppAdd4 = new DevExpress.XtraEditors.TextEdit();
            this.txtSuppAdd3 = new DevExpress.XtraEditors.TextEdit();
            this.txtSuppAdd2 = new DevExpress.XtraEditors.TextEdit();
            this.txtSuppAdd1 = new DevExpress.XtraEditors.TextEdit();
            this.txtSuppName = new DevExpress.XtraEditors.TextEdit();
            this.txtGRVNumber = new DevExpress.XtraEditors.TextEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnEMail = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.bsGRVNumbers = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtCCVLines)).BeginInit();
            this.xtCCVLines.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gCCCVline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCCVLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gVCCVLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnPartNumber)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCCVSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSerials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpAmounts)).BeginInit();
            this.grpAmounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInclusive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCCVHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVAT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExclusive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCCVNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSupplier)).BeginInit();
            this.grpSupplier.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppAddCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppAdd4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppAdd3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppAdd2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppAdd1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGRVNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsGRVNumbers)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.panelControl5);
            this.panelControl1.Controls.Add(this.panelControl4);
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(955, 789);
            this.panelControl1.TabIndex = 0;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.xtCCVLines);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl5.Location = new System.Drawing.Point(2, 203);
            this.panelControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(951, 412);
            this.panelControl5.TabIndex = 3;
            // 
            // xtCCVLines
            // 
            this.xtCCVLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtCCVLines.Location = new System.Drawing.Point(2, 2);
            this.xtCCVLines.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtCCVLines.Name = "xtCCVLines";
            this.xtCCVLines.SelectedTabPage = this.xtraTabPage1;
            this.xtCCVLines.Size = new System.Drawing.Size(947, 408);
            this.xtCCVLines.TabIndex = 5;
            this.xtCCVLines.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage3});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.panelControl8);
            this.xtraTabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(940, 375);
            this.xtraTabPage1.Text = "CCV Lines";
            // 
            // panelControl8
            // 
            this.panelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl8.Controls.Add(this.gCCCVline);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl8.Location = new System.Drawing.Point(0, 0);
            this.panelControl8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(940, 375);
            this.panelControl8.TabIndex = 6;
            // 
            // gCCCVline
            // 
            this.gCCCVline.DataSource = this.bsCCVLine;
            this.gCCCVline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gCCCVline.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gCCCVline.Location = new System.Drawing.Point(0, 0);
            this.gCCCVline.MainView = this.gVCCVLine;
            this.gCCCVline.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gCCCVline.Name = "gCCCVline";
            this.gCCCVline.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnDelete,
            this.bbtnPartNumber});
            this.gCCCVline.Size = new System.Drawing.Size(940, 375);
            this.gCCCVline.TabIndex = 4;
            this.gCCCVline.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gVCCVLine});
            // 
            // bsCCVLine
            // 
            this.bsCCVLine.DataSource = typeof(MelvinixDataLib.CCVLine);
            // 
            // gVCCVLine
            // 
            this.gVCCVLine.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDelete,
            this.gridColumn1,
            this.colSize,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.colGRVQty,
            this.colPOQty,
            this.colTAX,
            this.colColour,
            this.colAliasItemcode,
            this.colIsAlias});
            this.gVCCVLine.GridControl = this.gCCCVline;
            this.gVCCVLine.Name = "gVCCVLine";
            this.gVCCVLine.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gVCCVLine.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gVCCVLine.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gVCCVLine.OptionsView.EnableAppearanceEvenRow = true;
            this.gVCCVLine.OptionsView.EnableAppearanceOddRow = true;
            this.gVCCVLine.OptionsView.ShowFooter = true;
            this.gVCCVLine.OptionsView.ShowGroupPanel = false;
            this.gVCCVLine.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gVCCVLine_RowClick);
            this.gVCCVLine.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gVCCVLine_RowCellClick);
            this.gVCCVLine.ShownEditor += new System.EventHandler(this.gVCCVLine_ShownEditor);
            this.gVCCVLine.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gVCCVLine_FocusedRowChanged);
            this.gVCCVLine.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gVCCVLine_CellValueChanged);
            this.gVCCVLine.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gVCCVLine_RowUpdated);
            // 
            // colDelete
            // 
            this.colDelete.Caption = "gridColumn6";
            this.colDelete.ColumnEdit = this.bbtnDelete;
            this.colDelete.FieldName = "colDelete";
            this.colDelete.Name = "colDelete";
            this.colDelete.OptionsColumn.AllowSize = false;
            this.colDelete.OptionsColumn.FixedWidth = true;
            this.colDelete.OptionsColumn.ShowCaption = false;
            this.colDelete.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colDelete.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colDelete.Visible = true;
            this.colDelete.VisibleIndex = 0;
            this.colDelete.Width = 28;
            // 
            // bbtnDelete
            // 
            this.bbtnDelete.AutoHeight = false;
            this.bbtnDelete.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("bbtnDelete.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.bbtnDelete.Name = "bbtnDelete";
            this.bbtnDelete.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnDelete_ButtonClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Item Code";
            this.gridColumn1.ColumnEdit = this.bbtnPartNumber;
            this.gridColumn1.FieldName = "PartNumber";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 140;
            // 
            // bbtnPartNumber
            // 
            this.bbtnPartNumber.AutoHeight = false;
            this.bbtnPartNumber.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.bbtnPartNumber.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnPartNumber.Name = "bbtnPartNumber";
            this.bbtnPartNumber.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnPartNumber_ButtonClick);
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
            this.colSize.Width = 60;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Description";
            this.gridColumn2.FieldName = "Description";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 865;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Qty";
            this.gridColumn3.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "Quantity";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowSize = false;
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", "{0:N0}")});
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 5;
            this.gridColumn3.Width = 50;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Cost";
            this.gridColumn4.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "UnitPrice";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowSize = false;
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 6;
            this.gridColumn4.Width = 80;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Total";
            this.gridColumn5.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "Total";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.AllowFocus = false;
            this.gridColumn5.OptionsColumn.AllowSize = false;
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            this.gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:N2}")});
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 7;
            this.gridColumn5.Width = 80;
            // 
            // colGRVQty
            // 
            this.colGRVQty.FieldName = "GRVQty";
            this.colGRVQty.Name = "colGRVQty";
            this.colGRVQty.OptionsColumn.AllowEdit = false;
            this.colGRVQty.OptionsColumn.AllowFocus = false;
            this.colGRVQty.OptionsColumn.AllowMove = false;
            this.colGRVQty.OptionsColumn.AllowSize = false;
            this.colGRVQty.OptionsColumn.FixedWidth = true;
            this.colGRVQty.OptionsColumn.ReadOnly = true;
            this.colGRVQty.Visible = true;
            this.colGRVQty.VisibleIndex = 4;
            this.colGRVQty.Width = 50;
            // 
            // colPOQty
            // 
            this.colPOQty.FieldName = "POQty";
            this.colPOQty.Name = "colPOQty";
            this.colPOQty.OptionsColumn.AllowEdit = false;
            this.colPOQty.OptionsColumn.AllowFocus = false;
            this.colPOQty.OptionsColumn.AllowMove = false;
            this.colPOQty.OptionsColumn.AllowSize = false;
            this.colPOQty.OptionsColumn.FixedWidth = true;
            this.colPOQty.OptionsColumn.ReadOnly = true;
            this.colPOQty.Visible = true;
            this.colPOQty.VisibleIndex = 3;
            this.colPOQty.Width = 50;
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
            this.colTAX.VisibleIndex = 8;
            this.colTAX.Width = 45;
            // 
            // colColour
            // 
            this.colColour.FieldName = "Colour";
            this.colColour.Name = "colColour";
            // 
            // colAliasItemcode
            // 
            this.colAliasItemcode.FieldName = "AliasItemcode";
            this.colAliasItemcode.Name = "colAliasItemcode";
            // 
            // colIsAlias
            // 
            this.colIsAlias.FieldName = "IsAlias";
            this.colIsAlias.Name = "colIsAlias";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.panelControl9);
            this.xtraTabPage3.Controls.Add(this.panelControl6);
            this.xtraTabPage3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(940, 375);
            this.xtraTabPage3.Text = "Serial Items";
            // 
            // panelControl9
            // 
            this.panelControl9.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl9.Controls.Add(this.gridControl1);
            this.panelControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl9.Location = new System.Drawing.Point(0, 0);
            this.panelControl9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Size = new System.Drawing.Size(940, 339);
            this.panelControl9.TabIndex = 2;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsCCVSerial;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gvSerials;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(940, 339);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSerials});
            // 
            // bsCCVSerial
            // 
            this.bsCCVSerial.DataSource = typeof(MelvinixDataLib.CCVSerial);
            // 
            // gvSerials
            // 
            this.gvSerials.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPartNumber,
            this.colWarehouse,
            this.colSerialNumber,
            this.colCCVNumber,
            this.colFARegID});
            this.gvSerials.GridControl = this.gridControl1;
            this.gvSerials.Name = "gvSerials";
            this.gvSerials.OptionsView.ShowGroupPanel = false;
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
            // colCCVNumber
            // 
            this.colCCVNumber.FieldName = "CCVNumber";
            this.colCCVNumber.Name = "colCCVNumber";
            // 
            // colFARegID
            // 
            this.colFARegID.FieldName = "FARegID";
            this.colFARegID.Name = "colFARegID";
            this.colFARegID.Visible = true;
            this.colFARegID.VisibleIndex = 3;
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.btnDispatchAll);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl6.Location = new System.Drawing.Point(0, 339);
            this.panelControl6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(940, 36);
            this.panelControl6.TabIndex = 1;
            // 
            // btnDispatchAll
            // 
            this.btnDispatchAll.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDispatchAll.Image = ((System.Drawing.Image)(resources.GetObject("btnDispatchAll.Image")));
            this.btnDispatchAll.Location = new System.Drawing.Point(835, 2);
            this.btnDispatchAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDispatchAll.Name = "btnDispatchAll";
            this.btnDispatchAll.Size = new System.Drawing.Size(103, 32);
            this.btnDispatchAll.TabIndex = 55;
            this.btnDispatchAll.Text = "Dispatch All";
            this.btnDispatchAll.Click += new System.EventHandler(this.btnDispatchAll_Click);
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.grpAmounts);
            this.panelControl4.Controls.Add(this.labelControl10);
            this.panelControl4.Controls.Add(this.txtNotes);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(2, 615);
            this.panelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(951, 140);
            this.panelControl4.TabIndex = 2;
            // 
            // grpAmounts
            // 
            this.grpAmounts.Controls.Add(this.txtInclusive);
            this.grpAmounts.Controls.Add(this.txtVAT);
            this.grpAmounts.Controls.Add(this.txtExclusive);
            this.grpAmounts.Controls.Add(this.txtSubTotal);
            this.grpAmounts.Controls.Add(this.labelControl13);
            this.grpAmounts.Controls.Add(this.labelControl16);
            this.grpAmounts.Controls.Add(this.labelControl14);
            this.grpAmounts.Controls.Add(this.labelControl18);
            this.grpAmounts.Location = new System.Drawing.Point(759, 8);
            this.grpAmounts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpAmounts.Name = "grpAmounts";
            this.grpAmounts.Size = new System.Drawing.Size(187, 119);
            this.grpAmounts.TabIndex = 52;
            // 
            // txtInclusive
            // 
            this.txtInclusive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCCVHeader, "Inclusive", true));
            this.txtInclusive.EditValue = "0.00";
            this.txtInclusive.Location = new System.Drawing.Point(92, 87);
            this.txtInclusive.Margin = new System.Windows.Forms.Padding(1);
            this.txtInclusive.Name = "txtInclusive";
            this.txtInclusive.Properties.AllowFocused = false;
            this.txtInclusive.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtInclusive.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtInclusive.Properties.Appearance.Options.UseBackColor = true;
            this.txtInclusive.Properties.Appearance.Options.UseFont = true;
            this.txtInclusive.Properties.Appearance.Options.UseTextOptions = true;
            this.txtInclusive.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtInclusive.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtInclusive.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtInclusive.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtInclusive.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtInclusive.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtInclusive.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtInclusive.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtInclusive.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtInclusive.Properties.ReadOnly = true;
            this.txtInclusive.Size = new System.Drawing.Size(89, 24);
            this.txtInclusive.TabIndex = 63;
            // 
            // bsCCVHeader
            // 
            this.bsCCVHeader.DataSource = typeof(MelvinixDataLib.CCVHeader);
            // 
            // txtVAT
            // 
            this.txtVAT.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCCVHeader, "VAT", true));
            this.txtVAT.EditValue = "0.00";
            this.txtVAT.Location = new System.Drawing.Point(92, 60);
            this.txtVAT.Margin = new System.Windows.Forms.Padding(1);
            this.txtVAT.Name = "txtVAT";
            this.txtVAT.Properties.AllowFocused = false;
            this.txtVAT.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtVAT.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtVAT.Properties.Appearance.Options.UseBackColor = true;
            this.txtVAT.Properties.Appearance.Options.UseFont = true;
            this.txtVAT.Properties.Appearance.Options.UseTextOptions = true;
            this.txtVAT.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtVAT.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtVAT.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtVAT.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtVAT.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtVAT.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtVAT.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtVAT.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtVAT.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtVAT.Properties.ReadOnly = true;
            this.txtVAT.Size = new System.Drawing.Size(89, 24);
            this.txtVAT.TabIndex = 62;
            // 
            // txtExclusive
            // 
            this.txtExclusive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCCVHeader, "Exclusive", true));
            this.txtExclusive.EditValue = "0.00";
            this.txtExclusive.Location = new System.Drawing.Point(92, 33);
            this.txtExclusive.Margin = new System.Windows.Forms.Padding(1);
            this.txtExclusive.Name = "txtExclusive";
            this.txtExclusive.Properties.AllowFocused = false;
            this.txtExclusive.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtExclusive.Properties.Appearance.Options.UseFont = true;
            this.txtExclusive.Properties.Appearance.Options.UseTextOptions = true;
            this.txtExclusive.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtExclusive.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtExclusive.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtExclusive.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtExclusive.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtExclusive.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtExclusive.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtExclusive.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtExclusive.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtExclusive.Properties.ReadOnly = true;
            this.txtExclusive.Size = new System.Drawing.Size(89, 24);
            this.txtExclusive.TabIndex = 61;
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCCVHeader, "SubTotal", true));
            this.txtSubTotal.EditValue = "0.00";
            this.txtSubTotal.Location = new System.Drawing.Point(92, 6);
            this.txtSubTotal.Margin = new System.Windows.Forms.Padding(1);
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.Properties.AllowFocused = false;
            this.txtSubTotal.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtSubTotal.Properties.Appearance.Options.UseFont = true;
            this.txtSubTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSubTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSubTotal.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSubTotal.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtSubTotal.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSubTotal.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtSubTotal.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtSubTotal.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSubTotal.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtSubTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSubTotal.Properties.ReadOnly = true;
            this.txtSubTotal.Size = new System.Drawing.Size(89, 24);
            this.txtSubTotal.TabIndex = 60;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(17, 92);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(72, 16);
            this.labelControl13.TabIndex = 59;
            this.labelControl13.Text = "CCV Amount";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(64, 65);
            this.labelControl16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(24, 16);
            this.labelControl16.TabIndex = 56;
            this.labelControl16.Text = "VAT";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(35, 37);
            this.labelControl14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(51, 16);
            this.labelControl14.TabIndex = 54;
            this.labelControl14.Text = "Exclusive";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(29, 10);
            this.labelControl18.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(55, 16);
            this.labelControl18.TabIndex = 53;
            this.labelControl18.Text = "Sub Total";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(12, 7);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(32, 16);
            this.labelControl10.TabIndex = 28;
            this.labelControl10.Text = "Notes";
            // 
            // txtNotes
            // 
            this.txtNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "SNotes", true));
            this.txtNotes.Location = new System.Drawing.Point(6, 28);
            this.txtNotes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtNotes.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtNotes.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNotes.Size = new System.Drawing.Size(325, 98);
            this.txtNotes.TabIndex = 0;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.txtCCVNumber);
            this.panelControl3.Controls.Add(this.txtUser);
            this.panelControl3.Controls.Add(this.labelControl12);
            this.panelControl3.Controls.Add(this.labelControl2);
            this.panelControl3.Controls.Add(this.labelControl4);
            this.panelControl3.Controls.Add(this.grpSupplier);
            this.panelControl3.Controls.Add(this.txtGRVNumber);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(2, 2);
            this.panelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(951, 201);
            this.panelControl3.TabIndex = 1;
            // 
            // txtCCVNumber
            // 
            this.txtCCVNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCCVHeader, "CCVNumber", true));
            this.txtCCVNumber.Location = new System.Drawing.Point(788, 11);
            this.txtCCVNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCCVNumber.MaximumSize = new System.Drawing.Size(202, 20);
            this.txtCCVNumber.Name = "txtCCVNumber";
            this.txtCCVNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCCVNumber.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCCVNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCCVNumber.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtCCVNumber.Properties.ReadOnly = true;
            this.txtCCVNumber.Size = new System.Drawing.Size(152, 24);
            this.txtCCVNumber.TabIndex = 53;
            // 
            // txtUser
            // 
            this.txtUser.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "User", true));
            this.txtUser.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCCVHeader, "User", true));
            this.txtUser.Location = new System.Drawing.Point(788, 113);
            this.txtUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUser.Name = "txtUser";
            this.txtUser.Properties.AllowFocused = false;
            this.txtUser.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtUser.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtUser.Size = new System.Drawing.Size(152, 22);
            this.txtUser.TabIndex = 51;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(718, 117);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(62, 16);
            this.labelControl12.TabIndex = 50;
            this.labelControl12.Text = "Created by";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(703, 39);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(79, 16);
            this.labelControl2.TabIndex = 24;
            this.labelControl2.Text = "Transfer Date";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(684, 16);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(98, 16);
            this.labelControl4.TabIndex = 18;
            this.labelControl4.Text = "Transfer Number";
            // 
            // grpSupplier
            // 
            this.grpSupplier.Controls.Add(this.txtSuppAddCode);
            this.grpSupplier.Controls.Add(this.txtSuppAdd4);
            this.grpSupplier.Controls.Add(this.txtSuppAdd3);
            this.grpSupplier.Controls.Add(this.txtSuppAdd2);
            this.grpSupplier.Controls.Add(this.txtSuppAdd1);
            this.grpSupplier.Controls.Add(this.txtSuppName);
            this.grpSupplier.Location = new System.Drawing.Point(10, 6);
            this.grpSupplier.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpSupplier.Name = "grpSupplier";
            this.grpSupplier.Size = new System.Drawing.Size(248, 188);
            this.grpSupplier.TabIndex = 4;
            this.grpSupplier.Text = "Supplier Info";
            // 
            // txtSuppAddCode
            // 
            this.txtSuppAddCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "SAddressCode", true));
            this.txtSuppAddCode.Location = new System.Drawing.Point(6, 159);
            this.txtSuppAddCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSuppAddCode.Name = "txtSuppAddCode";
            this.txtSuppAddCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSuppAddCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSuppAddCode.Size = new System.Drawing.Size(237, 22);
            this.txtSuppAddCode.TabIndex = 5;
            // 
            // txtSuppAdd4
            // 
            this.txtSuppAdd4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "SAddress4", true));
            this.txtSuppAdd4.Location = new System.Drawing.Point(6, 133);
            this.txtSuppAdd4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSuppAdd4.Name = "txtSuppAdd4";
            this.txtSuppAdd4.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSuppAdd4.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSuppAdd4.Size = new System.Drawing.Size(237, 22);
            this.txtSuppAdd4.TabIndex = 4;
            // 
            // txtSuppAdd3
            // 
            this.txtSuppAdd3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "SAddress3", true));
            this.txtSuppAdd3.Location = new System.Drawing.Point(6, 107);
            this.txtSuppAdd3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSuppAdd3.Name = "txtSuppAdd3";
            this.txtSuppAdd3.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSuppAdd3.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSuppAdd3.Size = new System.Drawing.Size(237, 22);
            this.txtSuppAdd3.TabIndex = 3;
            // 
            // txtSuppAdd2
            // 
            this.txtSuppAdd2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "SAddress2", true));
            this.txtSuppAdd2.Location = new System.Drawing.Point(6, 81);
            this.txtSuppAdd2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSuppAdd2.Name = "txtSuppAdd2";
            this.txtSuppAdd2.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSuppAdd2.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSuppAdd2.Size = new System.Drawing.Size(237, 22);
            this.txtSuppAdd2.TabIndex = 2;
            // 
            // txtSuppAdd1
            // 
            this.txtSuppAdd1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "SAddress1", true));
            this.txtSuppAdd1.Location = new System.Drawing.Point(6, 55);
            this.txtSuppAdd1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSuppAdd1.Name = "txtSuppAdd1";
            this.txtSuppAdd1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSuppAdd1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSuppAdd1.Size = new System.Drawing.Size(237, 22);
            this.txtSuppAdd1.TabIndex = 1;
            // 
            // txtSuppName
            // 
            this.txtSuppName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "SupplierName", true));
            this.txtSuppName.Location = new System.Drawing.Point(6, 30);
            this.txtSuppName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSuppName.Name = "txtSuppName";
            this.txtSuppName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSuppName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSuppName.Size = new System.Drawing.Size(237, 22);
            this.txtSuppName.TabIndex = 0;
            // 
            // txtGRVNumber
            // 
            this.txtGRVNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCCVHeader, "GRVNumber", true));
            this.txtGRVNumber.Location = new System.Drawing.Point(788, 38);
            this.txtGRVNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtGRVNumber.Name = "txtGRVNumber";
            this.txtGRVNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtGRVNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtGRVNumber.Size = new System.Drawing.Size(152, 22);
            this.txtGRVNumber.TabIndex = 52;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnEMail);
            this.panelControl2.Controls.Add(this.btnPreview);
            this.panelControl2.Controls.Add(this.btnPrint);
            this.panelControl2.Controls.Add(this.btnCancel);
            this.panelControl2.Controls.Add(this.btnClose);
            this.panelControl2.Controls.Add(this.btnUpdate);
            this.panelControl2.Controls.Add(this.btnSave);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(2, 755);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(951, 32);
            this.panelControl2.TabIndex = 0;
            // 
            // btnEMail
            // 
            this.btnEMail.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEMail.Image = ((System.Drawing.Image)(resources.GetObject("btnEMail.Image")));
            this.btnEMail.Location = new System.Drawing.Point(539, 2);
            this.btnEMail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEMail.Name = "btnEMail";
            this.btnEMail.Size = new System.Drawing.Size(80, 28);
            this.btnEMail.TabIndex = 1;
            this.btnEMail.Text = "e-Mail";
            this.btnEMail.Click += new System.EventHandler(this.btnEMail_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(619, 2);
            this.btnPreview.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(87, 28);
            this.btnPreview.TabIndex = 2;
            this.btnPreview.Text = "Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(706, 2);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 28);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(89, 2);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(2, 2);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 28);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.Location = new System.Drawing.Point(786, 2);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(83, 28);
            this.btnUpdate.TabIndex = 60;
            this.btnUpdate.Text = "Finalise";
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(869, 2);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 28);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // bsGRVNumbers
            // 
            this.bsGRVNumbers.DataSource = typeof(frmCCVN.GRVNumbers);
            // 
            // frmStockToConsignment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(955, 789);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmStockToConsignment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consignment Stock Transfer";
            this.Load += new System.EventHandler(this.frmCCVN_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtCCVLines)).EndInit();
            this.xtCCVLines.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gCCCVline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCCVLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gVCCVLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnPartNumber)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCCVSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSerials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpAmounts)).EndInit();
            this.grpAmounts.ResumeLayout(false);
            this.grpAmounts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInclusive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCCVHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVAT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExclusive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCCVNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSupplier)).EndInit();
            this.grpSupplier.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppAddCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppAdd4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppAdd3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppAdd2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppAdd1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGRVNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsGRVNumbers)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.GroupControl grpSupplier;
        private DevExpress.XtraEditors.TextEdit txtSuppAddCode;
        private DevExpress.XtraEditors.TextEdit txtSuppAdd4;
        private DevExpress.XtraEditors.TextEdit txtSuppAdd3;
        private DevExpress.XtraEditors.TextEdit txtSuppAdd2;
        private DevExpress.XtraEditors.TextEdit txtSuppAdd1;
        private DevExpress.XtraEditors.TextEdit txtSuppName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.MemoEdit txtNotes;
        private DevExpress.XtraEditors.TextEdit txtUser;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraGrid.GridControl gCCCVline;
        private DevExpress.XtraGrid.Views.Grid.GridView gVCCVLine;
        private DevExpress.XtraEditors.PanelControl grpAmounts;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.SimpleButton btnEMail;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private System.Windows.Forms.BindingSource bsCCVLine;
        private System.Windows.Forms.BindingSource bsCCVHeader;
        private DevExpress.XtraTab.XtraTabControl xtCCVLines;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.TextEdit txtGRVNumber;
        public DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.TextEdit txtCCVNumber;
        private System.Windows.Forms.BindingSource bsGRVNumbers;
        private DevExpress.XtraGrid.Columns.GridColumn colDelete;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnDelete;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVQty;
        private DevExpress.XtraGrid.Columns.GridColumn colPOQty;
        private DevExpress.XtraEditors.TextEdit txtInclusive;
        private DevExpress.XtraEditors.TextEdit txtVAT;
        private DevExpress.XtraEditors.TextEdit txtExclusive;
        private DevExpress.XtraEditors.TextEdit txtSubTotal;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource bsCCVSerial;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSerials;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouse;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCCVNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colFARegID;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnPartNumber;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.SimpleButton btnDispatchAll;
        private DevExpress.XtraGrid.Columns.GridColumn colTAX;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colColour;
        private DevExpress.XtraGrid.Columns.GridColumn colAliasItemcode;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAlias;
    }
}
