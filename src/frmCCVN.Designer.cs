#pragma warning disable 1591

namespace MiraLin
{
    partial class frmCCVN
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCCVN));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.xtCCVLines = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.gCCCVline = new DevExpress.XtraGrid.GridControl();
            this.bsCCVLine = new System.Windows.Forms.BindingSource();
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
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.pnlScanLine = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsCCVSerial = new System.Windows.Forms.BindingSource();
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
            this.bsCCVHeader = new System.Windows.Forms.BindingSource();
            this.txtVAT = new DevExpress.XtraEditors.TextEdit();
            this.txtExclusive = new DevExpress.XtraEditors.TextEdit();
            this.txtSubTotal = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.lblCustNotes = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txtCustNotes = new DevExpress.XtraEditors.MemoEdit();
            this.txtNotes = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.chkConsignment = new DevExpress.XtraEditors.CheckEdit();
            this.txtCCVNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblSupCN = new DevExpress.XtraEditors.LabelControl();
            this.txtUser = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.txtSupCreditNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblSupInv = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.btnSupplier = new DevExpress.XtraEditors.SimpleButton();
            this.lblPONumber = new DevExpress.XtraEditors.LabelControl();
            this.cmbCCVType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblGRVNumber = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.grpCustomer = new DevExpress.XtraEditors.GroupControl();
            this.txtCustAddCode = new DevExpress.XtraEditors.TextEdit();
            this.txtCustAdd4 = new DevExpress.XtraEditors.TextEdit();
            this.txtCustAdd3 = new DevExpress.XtraEditors.TextEdit();
            this.txtCustAdd2 = new DevExpress.XtraEditors.TextEdit();
            this.txtCustAdd1 = new DevExpress.XtraEditors.TextEdit();
            this.txtCustName = new DevExpress.XtraEditors.TextEdit();
            this.txtSupplierInvNumber = new DevExpress.XtraEditors.TextEdit();
            this.grpSupplier = new DevExpress.XtraEditors.GroupControl();
            this.txtSuppAddCode = new DevExpress.XtraEditors.TextEdit();
            this.txtSuppAdd4 = new DevExpress.XtraEditors.TextEdit();
            this.txtSuppAdd3 = new DevExpress.XtraEditors.TextEdit();
            this.txtSuppAdd2 = new DevExpress.XtraEditors.TextEdit();
            this.txtSuppAdd1 = new DevExpress.XtraEditors.TextEdit();
            this.txtSuppName = new DevExpress.XtraEditors.TextEdit();
            this.btnGRV = new DevExpress.XtraEditors.SimpleButton();
            this.txtPONumber = new DevExpress.XtraEditors.TextEdit();
            this.txtAccountNumber = new DevExpress.XtraEditors.TextEdit();
            this.dtCCVDate = new DevExpress.XtraEditors.DateEdit();
            this.cmbGRVNumber = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtGRVNumber = new DevExpress.XtraEditors.TextEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrintDispNote = new DevExpress.XtraEditors.SimpleButton();
            this.btnEMail = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnTask = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.bsGRVNumbers = new System.Windows.Forms.BindingSource();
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
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScanLine)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtCustNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkConsignment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCCVNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupCreditNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCCVType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCustomer)).BeginInit();
            this.grpCustomer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustAddCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustAdd4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustAdd3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustAdd2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustAdd1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierInvNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSupplier)).BeginInit();
            this.grpSupplier.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppAddCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppAdd4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppAdd3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppAdd2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppAdd1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPONumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCCVDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCCVDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGRVNumber.Properties)).BeginInit();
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
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(819, 641);
            this.panelControl1.TabIndex = 0;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.xtCCVLines);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl5.Location = new System.Drawing.Point(2, 197);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(815, 302);
            this.panelControl5.TabIndex = 3;
            // 
            // xtCCVLines
            // 
            this.xtCCVLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtCCVLines.Location = new System.Drawing.Point(2, 2);
            this.xtCCVLines.Name = "xtCCVLines";
            this.xtCCVLines.SelectedTabPage = this.xtraTabPage1;
            this.xtCCVLines.Size = new System.Drawing.Size(811, 298);
            this.xtCCVLines.TabIndex = 5;
            this.xtCCVLines.TabPages.Add(this.xtraTabPage1);
            this.xtCCVLines.TabPages.Add(this.xtraTabPage3);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.panelControl8);
            this.xtraTabPage1.Controls.Add(this.panelControl7);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(807, 274);
            this.xtraTabPage1.Text = "CCV Lines";
            // 
            // panelControl8
            // 
            this.panelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl8.Controls.Add(this.gCCCVline);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl8.Location = new System.Drawing.Point(0, 0);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(807, 243);
            this.panelControl8.TabIndex = 6;
            // 
            // gCCCVline
            // 
            this.gCCCVline.DataSource = this.bsCCVLine;
            this.gCCCVline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gCCCVline.Location = new System.Drawing.Point(0, 0);
            this.gCCCVline.MainView = this.gVCCVLine;
            this.gCCCVline.Name = "gCCCVline";
            this.gCCCVline.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnDelete,
            this.bbtnPartNumber});
            this.gCCCVline.Size = new System.Drawing.Size(807, 243);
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
            // panelControl7
            // 
            this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl7.Controls.Add(this.pnlScanLine);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl7.Location = new System.Drawing.Point(0, 243);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(807, 31);
            this.panelControl7.TabIndex = 5;
            // 
            // pnlScanLine
            // 
            this.pnlScanLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlScanLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScanLine.Location = new System.Drawing.Point(0, 0);
            this.pnlScanLine.Name = "pnlScanLine";
            this.pnlScanLine.Size = new System.Drawing.Size(807, 31);
            this.pnlScanLine.TabIndex = 5;
            this.pnlScanLine.Visible = false;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.panelControl9);
            this.xtraTabPage3.Controls.Add(this.panelControl6);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(808, 276);
            this.xtraTabPage3.Text = "Serial Items";
            // 
            // panelControl9
            // 
            this.panelControl9.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl9.Controls.Add(this.gridControl1);
            this.panelControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl9.Location = new System.Drawing.Point(0, 0);
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Size = new System.Drawing.Size(808, 247);
            this.panelControl9.TabIndex = 2;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsCCVSerial;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gvSerials;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(808, 247);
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
            this.panelControl6.Location = new System.Drawing.Point(0, 247);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(808, 29);
            this.panelControl6.TabIndex = 1;
            // 
            // btnDispatchAll
            // 
            this.btnDispatchAll.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDispatchAll.Image = ((System.Drawing.Image)(resources.GetObject("btnDispatchAll.Image")));
            this.btnDispatchAll.Location = new System.Drawing.Point(718, 2);
            this.btnDispatchAll.Name = "btnDispatchAll";
            this.btnDispatchAll.Size = new System.Drawing.Size(88, 25);
            this.btnDispatchAll.TabIndex = 55;
            this.btnDispatchAll.Text = "Dispatch All";
            this.btnDispatchAll.Click += new System.EventHandler(this.btnDispatchAll_Click);
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.grpAmounts);
            this.panelControl4.Controls.Add(this.lblCustNotes);
            this.panelControl4.Controls.Add(this.labelControl10);
            this.panelControl4.Controls.Add(this.txtCustNotes);
            this.panelControl4.Controls.Add(this.txtNotes);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(2, 499);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(815, 114);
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
            this.grpAmounts.Location = new System.Drawing.Point(651, 6);
            this.grpAmounts.Name = "grpAmounts";
            this.grpAmounts.Size = new System.Drawing.Size(160, 97);
            this.grpAmounts.TabIndex = 52;
            // 
            // txtInclusive
            // 
            this.txtInclusive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCCVHeader, "Inclusive", true));
            this.txtInclusive.EditValue = "0.00";
            this.txtInclusive.Location = new System.Drawing.Point(79, 71);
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
            this.txtInclusive.Size = new System.Drawing.Size(76, 20);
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
            this.txtVAT.Location = new System.Drawing.Point(79, 49);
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
            this.txtVAT.Size = new System.Drawing.Size(76, 20);
            this.txtVAT.TabIndex = 62;
            // 
            // txtExclusive
            // 
            this.txtExclusive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCCVHeader, "Exclusive", true));
            this.txtExclusive.EditValue = "0.00";
            this.txtExclusive.Location = new System.Drawing.Point(79, 27);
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
            this.txtExclusive.Size = new System.Drawing.Size(76, 20);
            this.txtExclusive.TabIndex = 61;
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCCVHeader, "SubTotal", true));
            this.txtSubTotal.EditValue = "0.00";
            this.txtSubTotal.Location = new System.Drawing.Point(79, 5);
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
            this.txtSubTotal.Size = new System.Drawing.Size(76, 20);
            this.txtSubTotal.TabIndex = 60;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(15, 75);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(60, 13);
            this.labelControl13.TabIndex = 59;
            this.labelControl13.Text = "CCV Amount";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(55, 53);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(19, 13);
            this.labelControl16.TabIndex = 56;
            this.labelControl16.Text = "VAT";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(30, 30);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(44, 13);
            this.labelControl14.TabIndex = 54;
            this.labelControl14.Text = "Exclusive";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(25, 8);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(45, 13);
            this.labelControl18.TabIndex = 53;
            this.labelControl18.Text = "Sub Total";
            // 
            // lblCustNotes
            // 
            this.lblCustNotes.Location = new System.Drawing.Point(303, 5);
            this.lblCustNotes.Name = "lblCustNotes";
            this.lblCustNotes.Size = new System.Drawing.Size(77, 13);
            this.lblCustNotes.TabIndex = 29;
            this.lblCustNotes.Text = "Customer Notes";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(10, 6);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(69, 13);
            this.labelControl10.TabIndex = 28;
            this.labelControl10.Text = "Supplier Notes";
            // 
            // txtCustNotes
            // 
            this.txtCustNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "CNotes", true));
            this.txtCustNotes.Location = new System.Drawing.Point(303, 23);
            this.txtCustNotes.Name = "txtCustNotes";
            this.txtCustNotes.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCustNotes.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCustNotes.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCustNotes.Size = new System.Drawing.Size(279, 80);
            this.txtCustNotes.TabIndex = 1;
            // 
            // txtNotes
            // 
            this.txtNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "SNotes", true));
            this.txtNotes.Location = new System.Drawing.Point(5, 23);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtNotes.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtNotes.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNotes.Size = new System.Drawing.Size(279, 80);
            this.txtNotes.TabIndex = 0;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.chkConsignment);
            this.panelControl3.Controls.Add(this.txtCCVNumber);
            this.panelControl3.Controls.Add(this.lblSupCN);
            this.panelControl3.Controls.Add(this.txtUser);
            this.panelControl3.Controls.Add(this.labelControl12);
            this.panelControl3.Controls.Add(this.lblStatus);
            this.panelControl3.Controls.Add(this.txtSupCreditNumber);
            this.panelControl3.Controls.Add(this.lblSupInv);
            this.panelControl3.Controls.Add(this.labelControl2);
            this.panelControl3.Controls.Add(this.btnCustomer);
            this.panelControl3.Controls.Add(this.labelControl4);
            this.panelControl3.Controls.Add(this.btnSupplier);
            this.panelControl3.Controls.Add(this.lblPONumber);
            this.panelControl3.Controls.Add(this.cmbCCVType);
            this.panelControl3.Controls.Add(this.lblGRVNumber);
            this.panelControl3.Controls.Add(this.labelControl1);
            this.panelControl3.Controls.Add(this.labelControl7);
            this.panelControl3.Controls.Add(this.grpCustomer);
            this.panelControl3.Controls.Add(this.txtSupplierInvNumber);
            this.panelControl3.Controls.Add(this.grpSupplier);
            this.panelControl3.Controls.Add(this.btnGRV);
            this.panelControl3.Controls.Add(this.txtPONumber);
            this.panelControl3.Controls.Add(this.txtAccountNumber);
            this.panelControl3.Controls.Add(this.dtCCVDate);
            this.panelControl3.Controls.Add(this.cmbGRVNumber);
            this.panelControl3.Controls.Add(this.txtGRVNumber);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(2, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(815, 195);
            this.panelControl3.TabIndex = 1;
            // 
            // chkConsignment
            // 
            this.chkConsignment.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCCVHeader, "IsConsignment", true));
            this.chkConsignment.Location = new System.Drawing.Point(331, 8);
            this.chkConsignment.Name = "chkConsignment";
            this.chkConsignment.Properties.Caption = "Is Consignment";
            this.chkConsignment.Size = new System.Drawing.Size(102, 19);
            this.chkConsignment.TabIndex = 54;
            // 
            // txtCCVNumber
            // 
            this.txtCCVNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCCVHeader, "CCVNumber", true));
            this.txtCCVNumber.Location = new System.Drawing.Point(675, 9);
            this.txtCCVNumber.MaximumSize = new System.Drawing.Size(173, 20);
            this.txtCCVNumber.Name = "txtCCVNumber";
            this.txtCCVNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCCVNumber.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCCVNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCCVNumber.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtCCVNumber.Properties.ReadOnly = true;
            this.txtCCVNumber.Size = new System.Drawing.Size(130, 20);
            this.txtCCVNumber.TabIndex = 53;
            // 
            // lblSupCN
            // 
            this.lblSupCN.Location = new System.Drawing.Point(562, 139);
            this.lblSupCN.Name = "lblSupCN";
            this.lblSupCN.Size = new System.Drawing.Size(107, 13);
            this.lblSupCN.TabIndex = 27;
            this.lblSupCN.Text = "Supplier Credit Note #";
            // 
            // txtUser
            // 
            this.txtUser.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "User", true));
            this.txtUser.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCCVHeader, "User", true));
            this.txtUser.Location = new System.Drawing.Point(675, 157);
            this.txtUser.Name = "txtUser";
            this.txtUser.Properties.AllowFocused = false;
            this.txtUser.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtUser.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtUser.Size = new System.Drawing.Size(130, 20);
            this.txtUser.TabIndex = 51;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(615, 160);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(54, 13);
            this.labelControl12.TabIndex = 50;
            this.labelControl12.Text = "Created by";
            // 
            // lblStatus
            // 
            this.lblStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lblStatus.Location = new System.Drawing.Point(224, 9);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(71, 16);
            this.lblStatus.TabIndex = 15;
            this.lblStatus.Text = "CANCELLED";
            // 
            // txtSupCreditNumber
            // 
            this.txtSupCreditNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCCVHeader, "SupCreditNoteNo", true));
            this.txtSupCreditNumber.Location = new System.Drawing.Point(675, 136);
            this.txtSupCreditNumber.Name = "txtSupCreditNumber";
            this.txtSupCreditNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSupCreditNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSupCreditNumber.Size = new System.Drawing.Size(130, 20);
            this.txtSupCreditNumber.TabIndex = 26;
            // 
            // lblSupInv
            // 
            this.lblSupInv.Location = new System.Drawing.Point(585, 118);
            this.lblSupInv.Name = "lblSupInv";
            this.lblSupInv.Size = new System.Drawing.Size(84, 13);
            this.lblSupInv.TabIndex = 25;
            this.lblSupInv.Text = "Supplier Invoice#";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(623, 33);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(46, 13);
            this.labelControl2.TabIndex = 24;
            this.labelControl2.Text = "CCV Date";
            // 
            // btnCustomer
            // 
            this.btnCustomer.Location = new System.Drawing.Point(475, 34);
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.Size = new System.Drawing.Size(26, 23);
            this.btnCustomer.TabIndex = 10;
            this.btnCustomer.Text = "...";
            this.btnCustomer.Visible = false;
            this.btnCustomer.Click += new System.EventHandler(this.btnCustomer_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(609, 12);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 13);
            this.labelControl4.TabIndex = 18;
            this.labelControl4.Text = "CCV Number";
            // 
            // btnSupplier
            // 
            this.btnSupplier.Location = new System.Drawing.Point(224, 34);
            this.btnSupplier.Name = "btnSupplier";
            this.btnSupplier.Size = new System.Drawing.Size(26, 23);
            this.btnSupplier.TabIndex = 9;
            this.btnSupplier.Text = "...";
            this.btnSupplier.Click += new System.EventHandler(this.btnSupplier_Click);
            // 
            // lblPONumber
            // 
            this.lblPONumber.Location = new System.Drawing.Point(601, 98);
            this.lblPONumber.Name = "lblPONumber";
            this.lblPONumber.Size = new System.Drawing.Size(68, 13);
            this.lblPONumber.TabIndex = 16;
            this.lblPONumber.Text = "Order Number";
            // 
            // cmbCCVType
            // 
            this.cmbCCVType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "CCVType", true));
            this.cmbCCVType.Location = new System.Drawing.Point(74, 8);
            this.cmbCCVType.Name = "cmbCCVType";
            this.cmbCCVType.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.cmbCCVType.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cmbCCVType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCCVType.Properties.Items.AddRange(new object[] {
            "Customer Repair",
            "Damaged Stock",
            "Not Ordered Not Required",
            "Overcharged",
            "Short Supply",
            "Stock Return"});
            this.cmbCCVType.Size = new System.Drawing.Size(144, 20);
            this.cmbCCVType.TabIndex = 8;
            this.cmbCCVType.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.cmbCCVType_Closed);
            // 
            // lblGRVNumber
            // 
            this.lblGRVNumber.Location = new System.Drawing.Point(609, 76);
            this.lblGRVNumber.Name = "lblGRVNumber";
            this.lblGRVNumber.Size = new System.Drawing.Size(60, 13);
            this.lblGRVNumber.TabIndex = 11;
            this.lblGRVNumber.Text = "GRV Number";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(11, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(47, 13);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "CCV Type";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(591, 54);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(79, 13);
            this.labelControl7.TabIndex = 17;
            this.labelControl7.Text = "Account Number";
            // 
            // grpCustomer
            // 
            this.grpCustomer.Controls.Add(this.txtCustAddCode);
            this.grpCustomer.Controls.Add(this.txtCustAdd4);
            this.grpCustomer.Controls.Add(this.txtCustAdd3);
            this.grpCustomer.Controls.Add(this.txtCustAdd2);
            this.grpCustomer.Controls.Add(this.txtCustAdd1);
            this.grpCustomer.Controls.Add(this.txtCustName);
            this.grpCustomer.Location = new System.Drawing.Point(256, 34);
            this.grpCustomer.Name = "grpCustomer";
            this.grpCustomer.Size = new System.Drawing.Size(213, 153);
            this.grpCustomer.TabIndex = 6;
            this.grpCustomer.Text = "Customer Info";
            this.grpCustomer.Visible = false;
            // 
            // txtCustAddCode
            // 
            this.txtCustAddCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "CAddressCode", true));
            this.txtCustAddCode.Location = new System.Drawing.Point(5, 129);
            this.txtCustAddCode.Name = "txtCustAddCode";
            this.txtCustAddCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCustAddCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCustAddCode.Size = new System.Drawing.Size(203, 20);
            this.txtCustAddCode.TabIndex = 5;
            // 
            // txtCustAdd4
            // 
            this.txtCustAdd4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "CAddress4", true));
            this.txtCustAdd4.Location = new System.Drawing.Point(5, 108);
            this.txtCustAdd4.Name = "txtCustAdd4";
            this.txtCustAdd4.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCustAdd4.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCustAdd4.Size = new System.Drawing.Size(203, 20);
            this.txtCustAdd4.TabIndex = 4;
            // 
            // txtCustAdd3
            // 
            this.txtCustAdd3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "CAddress3", true));
            this.txtCustAdd3.Location = new System.Drawing.Point(5, 87);
            this.txtCustAdd3.Name = "txtCustAdd3";
            this.txtCustAdd3.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCustAdd3.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCustAdd3.Size = new System.Drawing.Size(203, 20);
            this.txtCustAdd3.TabIndex = 3;
            // 
            // txtCustAdd2
            // 
            this.txtCustAdd2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "CAddress2", true));
            this.txtCustAdd2.Location = new System.Drawing.Point(5, 66);
            this.txtCustAdd2.Name = "txtCustAdd2";
            this.txtCustAdd2.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCustAdd2.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCustAdd2.Size = new System.Drawing.Size(203, 20);
            this.txtCustAdd2.TabIndex = 2;
            // 
            // txtCustAdd1
            // 
            this.txtCustAdd1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "CAddress1", true));
            this.txtCustAdd1.Location = new System.Drawing.Point(5, 45);
            this.txtCustAdd1.Name = "txtCustAdd1";
            this.txtCustAdd1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCustAdd1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCustAdd1.Size = new System.Drawing.Size(203, 20);
            this.txtCustAdd1.TabIndex = 1;
            // 
            // txtCustName
            // 
            this.txtCustName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "CustomerName", true));
            this.txtCustName.Location = new System.Drawing.Point(5, 24);
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCustName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCustName.Size = new System.Drawing.Size(203, 20);
            this.txtCustName.TabIndex = 0;
            // 
            // txtSupplierInvNumber
            // 
            this.txtSupplierInvNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCCVHeader, "SupInvNumber", true));
            this.txtSupplierInvNumber.Location = new System.Drawing.Point(675, 115);
            this.txtSupplierInvNumber.Name = "txtSupplierInvNumber";
            this.txtSupplierInvNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSupplierInvNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSupplierInvNumber.Size = new System.Drawing.Size(130, 20);
            this.txtSupplierInvNumber.TabIndex = 23;
            // 
            // grpSupplier
            // 
            this.grpSupplier.Controls.Add(this.txtSuppAddCode);
            this.grpSupplier.Controls.Add(this.txtSuppAdd4);
            this.grpSupplier.Controls.Add(this.txtSuppAdd3);
            this.grpSupplier.Controls.Add(this.txtSuppAdd2);
            this.grpSupplier.Controls.Add(this.txtSuppAdd1);
            this.grpSupplier.Controls.Add(this.txtSuppName);
            this.grpSupplier.Location = new System.Drawing.Point(5, 34);
            this.grpSupplier.Name = "grpSupplier";
            this.grpSupplier.Size = new System.Drawing.Size(213, 153);
            this.grpSupplier.TabIndex = 4;
            this.grpSupplier.Text = "Supplier Info";
            // 
            // txtSuppAddCode
            // 
            this.txtSuppAddCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "SAddressCode", true));
            this.txtSuppAddCode.Location = new System.Drawing.Point(5, 129);
            this.txtSuppAddCode.Name = "txtSuppAddCode";
            this.txtSuppAddCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSuppAddCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSuppAddCode.Size = new System.Drawing.Size(203, 20);
            this.txtSuppAddCode.TabIndex = 5;
            // 
            // txtSuppAdd4
            // 
            this.txtSuppAdd4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "SAddress4", true));
            this.txtSuppAdd4.Location = new System.Drawing.Point(5, 108);
            this.txtSuppAdd4.Name = "txtSuppAdd4";
            this.txtSuppAdd4.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSuppAdd4.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSuppAdd4.Size = new System.Drawing.Size(203, 20);
            this.txtSuppAdd4.TabIndex = 4;
            // 
            // txtSuppAdd3
            // 
            this.txtSuppAdd3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "SAddress3", true));
            this.txtSuppAdd3.Location = new System.Drawing.Point(5, 87);
            this.txtSuppAdd3.Name = "txtSuppAdd3";
            this.txtSuppAdd3.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSuppAdd3.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSuppAdd3.Size = new System.Drawing.Size(203, 20);
            this.txtSuppAdd3.TabIndex = 3;
            // 
            // txtSuppAdd2
            // 
            this.txtSuppAdd2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "SAddress2", true));
            this.txtSuppAdd2.Location = new System.Drawing.Point(5, 66);
            this.txtSuppAdd2.Name = "txtSuppAdd2";
            this.txtSuppAdd2.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSuppAdd2.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSuppAdd2.Size = new System.Drawing.Size(203, 20);
            this.txtSuppAdd2.TabIndex = 2;
            // 
            // txtSuppAdd1
            // 
            this.txtSuppAdd1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "SAddress1", true));
            this.txtSuppAdd1.Location = new System.Drawing.Point(5, 45);
            this.txtSuppAdd1.Name = "txtSuppAdd1";
            this.txtSuppAdd1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSuppAdd1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSuppAdd1.Size = new System.Drawing.Size(203, 20);
            this.txtSuppAdd1.TabIndex = 1;
            // 
            // txtSuppName
            // 
            this.txtSuppName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCCVHeader, "SupplierName", true));
            this.txtSuppName.Location = new System.Drawing.Point(5, 24);
            this.txtSuppName.Name = "txtSuppName";
            this.txtSuppName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSuppName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSuppName.Size = new System.Drawing.Size(203, 20);
            this.txtSuppName.TabIndex = 0;
            // 
            // btnGRV
            // 
            this.btnGRV.Location = new System.Drawing.Point(777, 72);
            this.btnGRV.Name = "btnGRV";
            this.btnGRV.Size = new System.Drawing.Size(29, 20);
            this.btnGRV.TabIndex = 13;
            this.btnGRV.Text = "...";
            this.btnGRV.Click += new System.EventHandler(this.btnGRV_Click);
            // 
            // txtPONumber
            // 
            this.txtPONumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCCVHeader, "PONumber", true));
            this.txtPONumber.Location = new System.Drawing.Point(675, 94);
            this.txtPONumber.Name = "txtPONumber";
            this.txtPONumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtPONumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtPONumber.Size = new System.Drawing.Size(130, 20);
            this.txtPONumber.TabIndex = 20;
            // 
            // txtAccountNumber
            // 
            this.txtAccountNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCCVHeader, "SupAccountNumber", true));
            this.txtAccountNumber.Location = new System.Drawing.Point(675, 51);
            this.txtAccountNumber.Name = "txtAccountNumber";
            this.txtAccountNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtAccountNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAccountNumber.Size = new System.Drawing.Size(130, 20);
            this.txtAccountNumber.TabIndex = 13;
            // 
            // dtCCVDate
            // 
            this.dtCCVDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCCVHeader, "CCVDate", true));
            this.dtCCVDate.EditValue = null;
            this.dtCCVDate.Location = new System.Drawing.Point(675, 30);
            this.dtCCVDate.Name = "dtCCVDate";
            this.dtCCVDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.dtCCVDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.dtCCVDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtCCVDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtCCVDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.dtCCVDate.Properties.ReadOnly = true;
            this.dtCCVDate.Size = new System.Drawing.Size(130, 20);
            this.dtCCVDate.TabIndex = 12;
            this.dtCCVDate.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.dtCCVDate_Closed);
            // 
            // cmbGRVNumber
            // 
            this.cmbGRVNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCCVHeader, "GRVNumber", true));
            this.cmbGRVNumber.EditValue = "";
            this.cmbGRVNumber.Location = new System.Drawing.Point(675, 72);
            this.cmbGRVNumber.Name = "cmbGRVNumber";
            this.cmbGRVNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.cmbGRVNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cmbGRVNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbGRVNumber.Properties.NullText = "[EditValue is null]";
            this.cmbGRVNumber.Properties.PopupSizeable = true;
            this.cmbGRVNumber.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbGRVNumber.Size = new System.Drawing.Size(100, 20);
            this.cmbGRVNumber.TabIndex = 55;
            this.cmbGRVNumber.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.cmbGRVNumber_Closed);
            // 
            // txtGRVNumber
            // 
            this.txtGRVNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCCVHeader, "GRVNumber", true));
            this.txtGRVNumber.Location = new System.Drawing.Point(675, 72);
            this.txtGRVNumber.Name = "txtGRVNumber";
            this.txtGRVNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtGRVNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtGRVNumber.Size = new System.Drawing.Size(90, 20);
            this.txtGRVNumber.TabIndex = 52;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnPrintDispNote);
            this.panelControl2.Controls.Add(this.btnEMail);
            this.panelControl2.Controls.Add(this.btnPreview);
            this.panelControl2.Controls.Add(this.btnPrint);
            this.panelControl2.Controls.Add(this.btnTask);
            this.panelControl2.Controls.Add(this.btnCancel);
            this.panelControl2.Controls.Add(this.btnClose);
            this.panelControl2.Controls.Add(this.btnUpdate);
            this.panelControl2.Controls.Add(this.btnSave);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(2, 613);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(815, 26);
            this.panelControl2.TabIndex = 0;
            // 
            // btnPrintDispNote
            // 
            this.btnPrintDispNote.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrintDispNote.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintDispNote.Image")));
            this.btnPrintDispNote.Location = new System.Drawing.Point(334, 2);
            this.btnPrintDispNote.Name = "btnPrintDispNote";
            this.btnPrintDispNote.Size = new System.Drawing.Size(126, 22);
            this.btnPrintDispNote.TabIndex = 5;
            this.btnPrintDispNote.Text = "Print Dispatch Note";
            this.btnPrintDispNote.Click += new System.EventHandler(this.btnPrintDispNote_Click);
            // 
            // btnEMail
            // 
            this.btnEMail.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEMail.Image = ((System.Drawing.Image)(resources.GetObject("btnEMail.Image")));
            this.btnEMail.Location = new System.Drawing.Point(460, 2);
            this.btnEMail.Name = "btnEMail";
            this.btnEMail.Size = new System.Drawing.Size(69, 22);
            this.btnEMail.TabIndex = 1;
            this.btnEMail.Text = "e-Mail";
            this.btnEMail.Click += new System.EventHandler(this.btnEMail_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(529, 2);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 22);
            this.btnPreview.TabIndex = 2;
            this.btnPreview.Text = "Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(604, 2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(69, 22);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnTask
            // 
            this.btnTask.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnTask.Image = ((System.Drawing.Image)(resources.GetObject("btnTask.Image")));
            this.btnTask.Location = new System.Drawing.Point(146, 2);
            this.btnTask.Name = "btnTask";
            this.btnTask.Size = new System.Drawing.Size(81, 22);
            this.btnTask.TabIndex = 7;
            this.btnTask.Text = "New Task";
            this.btnTask.Click += new System.EventHandler(this.btnTask_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(77, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(69, 22);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(2, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 22);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.Location = new System.Drawing.Point(673, 2);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(71, 22);
            this.btnUpdate.TabIndex = 60;
            this.btnUpdate.Text = "Finalise";
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(744, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(69, 22);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // bsGRVNumbers
            // 
            this.bsGRVNumbers.DataSource = typeof(frmCCVN.GRVNumbers);
            // 
            // frmCCVN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 641);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmCCVN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credit Claim Voucher";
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
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlScanLine)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtCustNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkConsignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCCVNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupCreditNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCCVType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCustomer)).EndInit();
            this.grpCustomer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCustAddCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustAdd4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustAdd3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustAdd2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustAdd1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierInvNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSupplier)).EndInit();
            this.grpSupplier.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppAddCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppAdd4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppAdd3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppAdd2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppAdd1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuppName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPONumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCCVDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCCVDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGRVNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGRVNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsGRVNumbers)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
