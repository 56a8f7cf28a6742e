namespace MiraLin
{
    partial class ctrlSupplierHistoryPO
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlSupplierHistoryPO));
            this.dgSuppHistPO = new DevExpress.XtraGrid.GridControl();
            this.bsOrderHeaderHist = new System.Windows.Forms.BindingSource(this.components);
            this.gridVSuppHistPO = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOrderNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnPONumber = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colOrderDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEDDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInclusive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGRV = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClosed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCancelled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompleted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsConsignment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrintHistory = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgSuppHistPO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrderHeaderHist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVSuppHistPO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnPONumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgSuppHistPO
            // 
            this.dgSuppHistPO.DataSource = this.bsOrderHeaderHist;
            this.dgSuppHistPO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSuppHistPO.Location = new System.Drawing.Point(0, 0);
            this.dgSuppHistPO.MainView = this.gridVSuppHistPO;
            this.dgSuppHistPO.Name = "dgSuppHistPO";
            this.dgSuppHistPO.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnPONumber});
            this.dgSuppHistPO.Size = new System.Drawing.Size(658, 255);
            this.dgSuppHistPO.TabIndex = 0;
            this.dgSuppHistPO.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridVSuppHistPO});
            // 
            // bsOrderHeaderHist
            // 
            this.bsOrderHeaderHist.DataSource = typeof(OrderHeaderHist);
            // 
            // gridVSuppHistPO
            // 
            this.gridVSuppHistPO.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.gridVSuppHistPO.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Green;
            this.gridVSuppHistPO.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridVSuppHistPO.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridVSuppHistPO.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.gridVSuppHistPO.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Green;
            this.gridVSuppHistPO.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridVSuppHistPO.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridVSuppHistPO.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOrderNumber,
            this.colOrderDate,
            this.colEDDate,
            this.colUser,
            this.colInclusive,
            this.colGRV,
            this.colClosed,
            this.colCancelled,
            this.colCompleted,
            this.colIsConsignment});
            this.gridVSuppHistPO.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gridVSuppHistPO.GridControl = this.dgSuppHistPO;
            this.gridVSuppHistPO.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gridVSuppHistPO.Name = "gridVSuppHistPO";
            this.gridVSuppHistPO.OptionsView.ColumnAutoWidth = false;
            this.gridVSuppHistPO.OptionsView.ShowGroupPanel = false;
            this.gridVSuppHistPO.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridVSuppHistPO_RowClick);
            this.gridVSuppHistPO.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridVSuppHistPO_RowCellClick);
            this.gridVSuppHistPO.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridVSuppHistPO_FocusedRowChanged);
            // 
            // colOrderNumber
            // 
            this.colOrderNumber.ColumnEdit = this.bbtnPONumber;
            this.colOrderNumber.FieldName = "OrderNumber";
            this.colOrderNumber.Name = "colOrderNumber";
            this.colOrderNumber.OptionsColumn.AllowSize = false;
            this.colOrderNumber.OptionsColumn.FixedWidth = true;
            this.colOrderNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colOrderNumber.Visible = true;
            this.colOrderNumber.VisibleIndex = 0;
            this.colOrderNumber.Width = 90;
            // 
            // bbtnPONumber
            // 
            this.bbtnPONumber.AutoHeight = false;
            this.bbtnPONumber.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.bbtnPONumber.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnPONumber.Name = "bbtnPONumber";
            this.bbtnPONumber.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnPONumber_ButtonClick);
            // 
            // colOrderDate
            // 
            this.colOrderDate.DisplayFormat.FormatString = "d";
            this.colOrderDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colOrderDate.FieldName = "OrderDate";
            this.colOrderDate.Name = "colOrderDate";
            this.colOrderDate.OptionsColumn.AllowEdit = false;
            this.colOrderDate.OptionsColumn.AllowSize = false;
            this.colOrderDate.OptionsColumn.FixedWidth = true;
            this.colOrderDate.OptionsColumn.ReadOnly = true;
            this.colOrderDate.Visible = true;
            this.colOrderDate.VisibleIndex = 1;
            this.colOrderDate.Width = 70;
            // 
            // colEDDate
            // 
            this.colEDDate.Caption = "Exp Date";
            this.colEDDate.DisplayFormat.FormatString = "d";
            this.colEDDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colEDDate.FieldName = "EDDate";
            this.colEDDate.Name = "colEDDate";
            this.colEDDate.OptionsColumn.AllowEdit = false;
            this.colEDDate.OptionsColumn.AllowMove = false;
            this.colEDDate.OptionsColumn.AllowSize = false;
            this.colEDDate.OptionsColumn.FixedWidth = true;
            this.colEDDate.OptionsColumn.ReadOnly = true;
            this.colEDDate.Visible = true;
            this.colEDDate.VisibleIndex = 2;
            this.colEDDate.Width = 70;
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
            this.colInclusive.VisibleIndex = 9;
            this.colInclusive.Width = 85;
            // 
            // colGRV
            // 
            this.colGRV.FieldName = "GRV";
            this.colGRV.Name = "colGRV";
            this.colGRV.OptionsColumn.AllowEdit = false;
            this.colGRV.OptionsColumn.AllowSize = false;
            this.colGRV.OptionsColumn.FixedWidth = true;
            this.colGRV.OptionsColumn.ReadOnly = true;
            this.colGRV.Visible = true;
            this.colGRV.VisibleIndex = 4;
            this.colGRV.Width = 35;
            // 
            // colClosed
            // 
            this.colClosed.FieldName = "Closed";
            this.colClosed.Name = "colClosed";
            this.colClosed.OptionsColumn.AllowEdit = false;
            this.colClosed.OptionsColumn.AllowSize = false;
            this.colClosed.OptionsColumn.FixedWidth = true;
            this.colClosed.OptionsColumn.ReadOnly = true;
            this.colClosed.Visible = true;
            this.colClosed.VisibleIndex = 5;
            this.colClosed.Width = 50;
            // 
            // colCancelled
            // 
            this.colCancelled.Caption = "Cancel";
            this.colCancelled.FieldName = "Cancelled";
            this.colCancelled.Name = "colCancelled";
            this.colCancelled.OptionsColumn.AllowEdit = false;
            this.colCancelled.OptionsColumn.AllowSize = false;
            this.colCancelled.OptionsColumn.FixedWidth = true;
            this.colCancelled.OptionsColumn.ReadOnly = true;
            this.colCancelled.Visible = true;
            this.colCancelled.VisibleIndex = 6;
            this.colCancelled.Width = 50;
            // 
            // colCompleted
            // 
            this.colCompleted.Caption = "Compl";
            this.colCompleted.FieldName = "Completed";
            this.colCompleted.Name = "colCompleted";
            this.colCompleted.OptionsColumn.AllowEdit = false;
            this.colCompleted.OptionsColumn.AllowSize = false;
            this.colCompleted.OptionsColumn.FixedWidth = true;
            this.colCompleted.OptionsColumn.ReadOnly = true;
            this.colCompleted.Visible = true;
            this.colCompleted.VisibleIndex = 7;
            this.colCompleted.Width = 50;
            // 
            // colIsConsignment
            // 
            this.colIsConsignment.Caption = "Cons";
            this.colIsConsignment.FieldName = "IsConsignment";
            this.colIsConsignment.Name = "colIsConsignment";
            this.colIsConsignment.OptionsColumn.AllowEdit = false;
            this.colIsConsignment.OptionsColumn.AllowSize = false;
            this.colIsConsignment.OptionsColumn.FixedWidth = true;
            this.colIsConsignment.OptionsColumn.ReadOnly = true;
            this.colIsConsignment.Visible = true;
            this.colIsConsignment.VisibleIndex = 8;
            this.colIsConsignment.Width = 50;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnPrintHistory);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 255);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl2.Size = new System.Drawing.Size(658, 27);
            this.panelControl2.TabIndex = 1;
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
            // ctrlSupplierHistoryPO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgSuppHistPO);
            this.Controls.Add(this.panelControl2);
            this.Name = "ctrlSupplierHistoryPO";
            this.Size = new System.Drawing.Size(658, 282);
            ((System.ComponentModel.ISupportInitialize)(this.dgSuppHistPO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrderHeaderHist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVSuppHistPO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnPONumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl dgSuppHistPO;
        private DevExpress.XtraGrid.Views.Grid.GridView gridVSuppHistPO;
        private System.Windows.Forms.BindingSource bsOrderHeaderHist;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colUser;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInclusive;
        private DevExpress.XtraGrid.Columns.GridColumn colGRV;
        private DevExpress.XtraGrid.Columns.GridColumn colClosed;
        private DevExpress.XtraGrid.Columns.GridColumn colEDDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCancelled;
        private DevExpress.XtraGrid.Columns.GridColumn colCompleted;
        private DevExpress.XtraGrid.Columns.GridColumn colIsConsignment;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnPONumber;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnPrintHistory;
    }
}
