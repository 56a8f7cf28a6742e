namespace MiraLin
{
    partial class ctrlSupplierHistoryGRV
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject115 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject116 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlSupplierHistoryGRV));
            this.gridCHistoryGRV = new DevExpress.XtraGrid.GridControl();
            this.bsGRVHeaderHist = new System.Windows.Forms.BindingSource(this.components);
            this.gridVHistoryGRV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGRVNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnGRV = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colDeliveryDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnPO = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInclusive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsConsignment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrintHistory = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridCHistoryGRV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGRVHeaderHist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVHistoryGRV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnGRV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnPO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridCHistoryGRV
            // 
            this.gridCHistoryGRV.DataSource = this.bsGRVHeaderHist;
            this.gridCHistoryGRV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCHistoryGRV.Location = new System.Drawing.Point(0, 0);
            this.gridCHistoryGRV.MainView = this.gridVHistoryGRV;
            this.gridCHistoryGRV.Name = "gridCHistoryGRV";
            this.gridCHistoryGRV.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnGRV,
            this.bbtnPO});
            this.gridCHistoryGRV.Size = new System.Drawing.Size(658, 255);
            this.gridCHistoryGRV.TabIndex = 0;
            this.gridCHistoryGRV.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridVHistoryGRV});
            // 
            // bsGRVHeaderHist
            // 
            this.bsGRVHeaderHist.DataSource = typeof(MiraLin.GRVHeaderHist);
            // 
            // gridVHistoryGRV
            // 
            this.gridVHistoryGRV.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gridVHistoryGRV.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Green;
            this.gridVHistoryGRV.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridVHistoryGRV.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridVHistoryGRV.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gridVHistoryGRV.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Green;
            this.gridVHistoryGRV.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridVHistoryGRV.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridVHistoryGRV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGRVNumber,
            this.colDeliveryDate,
            this.colOrderNumber,
            this.colUser,
            this.colInclusive,
            this.colInvoiceNo,
            this.colIsConsignment,
            this.colType});
            this.gridVHistoryGRV.GridControl = this.gridCHistoryGRV;
            this.gridVHistoryGRV.Name = "gridVHistoryGRV";
            this.gridVHistoryGRV.OptionsView.ShowGroupPanel = false;
            this.gridVHistoryGRV.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridVHistoryGRV_RowClick);
            this.gridVHistoryGRV.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridVHistoryGRV_RowCellClick);
            this.gridVHistoryGRV.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridVHistoryGRV_FocusedRowChanged);
            // 
            // colGRVNumber
            // 
            this.colGRVNumber.ColumnEdit = this.bbtnGRV;
            this.colGRVNumber.FieldName = "GRVNumber";
            this.colGRVNumber.Name = "colGRVNumber";
            this.colGRVNumber.OptionsColumn.AllowSize = false;
            this.colGRVNumber.OptionsColumn.FixedWidth = true;
            this.colGRVNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colGRVNumber.Visible = true;
            this.colGRVNumber.VisibleIndex = 0;
            this.colGRVNumber.Width = 90;
            // 
            // bbtnGRV
            // 
            this.bbtnGRV.AutoHeight = false;
            this.bbtnGRV.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject115, "", null, null, true)});
            this.bbtnGRV.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnGRV.Name = "bbtnGRV";
            this.bbtnGRV.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnGRV_ButtonClick);
            // 
            // colDeliveryDate
            // 
            this.colDeliveryDate.Caption = "Date";
            this.colDeliveryDate.DisplayFormat.FormatString = "d";
            this.colDeliveryDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDeliveryDate.FieldName = "DeliveryDate";
            this.colDeliveryDate.Name = "colDeliveryDate";
            this.colDeliveryDate.OptionsColumn.AllowEdit = false;
            this.colDeliveryDate.OptionsColumn.AllowSize = false;
            this.colDeliveryDate.OptionsColumn.FixedWidth = true;
            this.colDeliveryDate.OptionsColumn.ReadOnly = true;
            this.colDeliveryDate.Visible = true;
            this.colDeliveryDate.VisibleIndex = 1;
            this.colDeliveryDate.Width = 80;
            // 
            // colOrderNumber
            // 
            this.colOrderNumber.ColumnEdit = this.bbtnPO;
            this.colOrderNumber.FieldName = "OrderNumber";
            this.colOrderNumber.Name = "colOrderNumber";
            this.colOrderNumber.OptionsColumn.AllowSize = false;
            this.colOrderNumber.OptionsColumn.FixedWidth = true;
            this.colOrderNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colOrderNumber.Visible = true;
            this.colOrderNumber.VisibleIndex = 2;
            this.colOrderNumber.Width = 90;
            // 
            // bbtnPO
            // 
            this.bbtnPO.AutoHeight = false;
            this.bbtnPO.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject116, "", null, null, true)});
            this.bbtnPO.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnPO.Name = "bbtnPO";
            this.bbtnPO.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnPO_ButtonClick);
            // 
            // colUser
            // 
            this.colUser.FieldName = "User";
            this.colUser.Name = "colUser";
            this.colUser.OptionsColumn.AllowEdit = false;
            this.colUser.OptionsColumn.AllowSize = false;
            this.colUser.OptionsColumn.FixedWidth = true;
            this.colUser.OptionsColumn.ReadOnly = true;
            this.colUser.Visible = true;
            this.colUser.VisibleIndex = 3;
            this.colUser.Width = 70;
            // 
            // colInclusive
            // 
            this.colInclusive.DisplayFormat.FormatString = "{0:N2}";
            this.colInclusive.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInclusive.FieldName = "Inclusive";
            this.colInclusive.Name = "colInclusive";
            this.colInclusive.OptionsColumn.AllowEdit = false;
            this.colInclusive.OptionsColumn.AllowSize = false;
            this.colInclusive.OptionsColumn.FixedWidth = true;
            this.colInclusive.OptionsColumn.ReadOnly = true;
            this.colInclusive.Visible = true;
            this.colInclusive.VisibleIndex = 4;
            this.colInclusive.Width = 80;
            // 
            // colInvoiceNo
            // 
            this.colInvoiceNo.Caption = "Invoice";
            this.colInvoiceNo.FieldName = "InvoiceNo";
            this.colInvoiceNo.Name = "colInvoiceNo";
            this.colInvoiceNo.OptionsColumn.AllowEdit = false;
            this.colInvoiceNo.OptionsColumn.AllowSize = false;
            this.colInvoiceNo.OptionsColumn.FixedWidth = true;
            this.colInvoiceNo.OptionsColumn.ReadOnly = true;
            this.colInvoiceNo.Visible = true;
            this.colInvoiceNo.VisibleIndex = 5;
            this.colInvoiceNo.Width = 80;
            // 
            // colIsConsignment
            // 
            this.colIsConsignment.Caption = "Con";
            this.colIsConsignment.FieldName = "IsConsignment";
            this.colIsConsignment.Name = "colIsConsignment";
            this.colIsConsignment.OptionsColumn.AllowEdit = false;
            this.colIsConsignment.OptionsColumn.AllowSize = false;
            this.colIsConsignment.OptionsColumn.FixedWidth = true;
            this.colIsConsignment.OptionsColumn.ReadOnly = true;
            this.colIsConsignment.Visible = true;
            this.colIsConsignment.VisibleIndex = 6;
            this.colIsConsignment.Width = 30;
            // 
            // colType
            // 
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.Visible = true;
            this.colType.VisibleIndex = 7;
            this.colType.Width = 110;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnPrintHistory);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 255);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.panelControl2.Size = new System.Drawing.Size(658, 27);
            this.panelControl2.TabIndex = 2;
            // 
            // btnPrintHistory
            // 
            this.btnPrintHistory.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrintHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintHistory.Image")));
            this.btnPrintHistory.Location = new System.Drawing.Point(580, 3);
            this.btnPrintHistory.Name = "btnPrintHistory";
            this.btnPrintHistory.Size = new System.Drawing.Size(75, 21);
            this.btnPrintHistory.TabIndex = 1;
            this.btnPrintHistory.Text = "Print";
            this.btnPrintHistory.Click += new System.EventHandler(this.btnPrintHistory_Click);
            // 
            // ctrlSupplierHistoryGRV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridCHistoryGRV);
            this.Controls.Add(this.panelControl2);
            this.Name = "ctrlSupplierHistoryGRV";
            this.Size = new System.Drawing.Size(658, 282);
            this.Load += new System.EventHandler(this.ctrlSupplierHistoryGRV_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridCHistoryGRV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGRVHeaderHist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVHistoryGRV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnGRV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnPO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridCHistoryGRV;
        public string SupplierNumber;
        private int SelectedRow;
        private DevExpress.XtraGrid.Views.Grid.GridView gridVHistoryGRV;
        private System.Windows.Forms.BindingSource bsGRVHeaderHist;
        private DevExpress.XtraGrid.Columns.GridColumn colGRVNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colUser;
        private DevExpress.XtraGrid.Columns.GridColumn colInclusive;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNo;
        private DevExpress.XtraGrid.Columns.GridColumn colDeliveryDate;
        private DevExpress.XtraGrid.Columns.GridColumn colIsConsignment;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnPrintHistory;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnGRV;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnPO;
    }
}
