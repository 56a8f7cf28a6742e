namespace MiraLin
{
    partial class ctrlSupplierHistoryComms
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlSupplierHistoryComms));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrintHistory = new DevExpress.XtraEditors.SimpleButton();
            this.gdHistory = new DevExpress.XtraGrid.GridControl();
            this.gvHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rbtnComms = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSupplierNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTelCellNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmailAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCommDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeSMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeMAIL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMessage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSender = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bsSupplierCommunicationHist = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnComms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSupplierCommunicationHist)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnPrintHistory);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 255);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl2.Size = new System.Drawing.Size(658, 27);
            this.panelControl2.TabIndex = 4;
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
            // gdHistory
            // 
            this.gdHistory.DataSource = this.bsSupplierCommunicationHist;
            this.gdHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdHistory.Location = new System.Drawing.Point(0, 0);
            this.gdHistory.MainView = this.gvHistory;
            this.gdHistory.Name = "gdHistory";
            this.gdHistory.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rbtnComms});
            this.gdHistory.Size = new System.Drawing.Size(658, 255);
            this.gdHistory.TabIndex = 5;
            this.gdHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvHistory});
            // 
            // gvHistory
            // 
            this.gvHistory.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gvHistory.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Green;
            this.gvHistory.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvHistory.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.colID,
            this.colSupplierNumber,
            this.colTelCellNumber,
            this.colEmailAddress,
            this.colCommDate,
            this.colTypeSMS,
            this.colTypeMAIL,
            this.colSubject,
            this.colMessage,
            this.colSender});
            this.gvHistory.GridControl = this.gdHistory;
            this.gvHistory.Name = "gvHistory";
            this.gvHistory.OptionsView.ShowGroupPanel = false;
            this.gvHistory.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvHistory_RowClick);
            this.gvHistory.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvHistory_RowCellClick);
            this.gvHistory.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvHistory_FocusedRowChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.ColumnEdit = this.rbtnComms;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowSize = false;
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 20;
            // 
            // rbtnComms
            // 
            this.rbtnComms.AutoHeight = false;
            this.rbtnComms.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.rbtnComms.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.rbtnComms.Name = "rbtnComms";
            this.rbtnComms.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rbtnComms_ButtonClick);
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            // 
            // colSupplierNumber
            // 
            this.colSupplierNumber.FieldName = "SupplierNumber";
            this.colSupplierNumber.Name = "colSupplierNumber";
            // 
            // colTelCellNumber
            // 
            this.colTelCellNumber.FieldName = "TelCellNumber";
            this.colTelCellNumber.Name = "colTelCellNumber";
            // 
            // colEmailAddress
            // 
            this.colEmailAddress.FieldName = "EmailAddress";
            this.colEmailAddress.Name = "colEmailAddress";
            // 
            // colCommDate
            // 
            this.colCommDate.Caption = "Date";
            this.colCommDate.FieldName = "CommDate";
            this.colCommDate.Name = "colCommDate";
            this.colCommDate.OptionsColumn.AllowEdit = false;
            this.colCommDate.OptionsColumn.FixedWidth = true;
            this.colCommDate.OptionsColumn.ReadOnly = true;
            this.colCommDate.Visible = true;
            this.colCommDate.VisibleIndex = 1;
            // 
            // colTypeSMS
            // 
            this.colTypeSMS.Caption = "SMS";
            this.colTypeSMS.FieldName = "TypeSMS";
            this.colTypeSMS.Name = "colTypeSMS";
            this.colTypeSMS.OptionsColumn.AllowEdit = false;
            this.colTypeSMS.OptionsColumn.AllowSize = false;
            this.colTypeSMS.OptionsColumn.FixedWidth = true;
            this.colTypeSMS.OptionsColumn.ReadOnly = true;
            this.colTypeSMS.Visible = true;
            this.colTypeSMS.VisibleIndex = 2;
            this.colTypeSMS.Width = 30;
            // 
            // colTypeMAIL
            // 
            this.colTypeMAIL.Caption = "Mail";
            this.colTypeMAIL.FieldName = "TypeMAIL";
            this.colTypeMAIL.Name = "colTypeMAIL";
            this.colTypeMAIL.OptionsColumn.AllowEdit = false;
            this.colTypeMAIL.OptionsColumn.AllowSize = false;
            this.colTypeMAIL.OptionsColumn.FixedWidth = true;
            this.colTypeMAIL.OptionsColumn.ReadOnly = true;
            this.colTypeMAIL.Visible = true;
            this.colTypeMAIL.VisibleIndex = 3;
            this.colTypeMAIL.Width = 30;
            // 
            // colSubject
            // 
            this.colSubject.Caption = "Subject";
            this.colSubject.FieldName = "Subject";
            this.colSubject.Name = "colSubject";
            this.colSubject.OptionsColumn.AllowEdit = false;
            this.colSubject.OptionsColumn.FixedWidth = true;
            this.colSubject.OptionsColumn.ReadOnly = true;
            this.colSubject.Visible = true;
            this.colSubject.VisibleIndex = 4;
            this.colSubject.Width = 150;
            // 
            // colMessage
            // 
            this.colMessage.FieldName = "Message";
            this.colMessage.Name = "colMessage";
            this.colMessage.OptionsColumn.AllowEdit = false;
            this.colMessage.OptionsColumn.AllowSize = false;
            this.colMessage.OptionsColumn.FixedWidth = true;
            this.colMessage.OptionsColumn.ReadOnly = true;
            this.colMessage.Visible = true;
            this.colMessage.VisibleIndex = 5;
            this.colMessage.Width = 150;
            // 
            // colSender
            // 
            this.colSender.FieldName = "Sender";
            this.colSender.Name = "colSender";
            this.colSender.OptionsColumn.AllowEdit = false;
            this.colSender.OptionsColumn.AllowSize = false;
            this.colSender.OptionsColumn.FixedWidth = true;
            this.colSender.OptionsColumn.ReadOnly = true;
            this.colSender.Visible = true;
            this.colSender.VisibleIndex = 6;
            this.colSender.Width = 157;
            // 
            // bsSupplierCommunicationHist
            // 
            this.bsSupplierCommunicationHist.DataSource = typeof(SupplierCommunicationHist);
            // 
            // ctrlSupplierHistoryComms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gdHistory);
            this.Controls.Add(this.panelControl2);
            this.Name = "ctrlSupplierHistoryComms";
            this.Size = new System.Drawing.Size(658, 282);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnComms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSupplierCommunicationHist)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnPrintHistory;
        private DevExpress.XtraGrid.GridControl gdHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gvHistory;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rbtnComms;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTelCellNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colEmailAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colCommDate;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeSMS;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeMAIL;
        private DevExpress.XtraGrid.Columns.GridColumn colSubject;
        private DevExpress.XtraGrid.Columns.GridColumn colMessage;
        private DevExpress.XtraGrid.Columns.GridColumn colSender;
        private System.Windows.Forms.BindingSource bsSupplierCommunicationHist;
    }
}
