namespace MiraLin
{
    partial class frmTransferStockToOtherItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTransferStockToOtherItem));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnTransfer = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.btnViewItemCode = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.PartNumberLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.bsItemCodes = new System.Windows.Forms.BindingSource();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.pnlScanLine = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsData = new System.Windows.Forms.BindingSource();
            this.gvLines = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDelete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnDelete = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBarcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAliasItemcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsSerialItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bgwTransfer = new System.ComponentModel.BackgroundWorker();
            this.pgpProcessStock = new DevExpress.XtraWaitForm.ProgressPanel();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PartNumberLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItemCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScanLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnDelete)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnTransfer);
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Controls.Add(this.btnPrint);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 498);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl1.Size = new System.Drawing.Size(999, 26);
            this.panelControl1.TabIndex = 2;
            // 
            // btnTransfer
            // 
            this.btnTransfer.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnTransfer.Image = ((System.Drawing.Image)(resources.GetObject("btnTransfer.Image")));
            this.btnTransfer.Location = new System.Drawing.Point(818, 3);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size(116, 20);
            this.btnTransfer.TabIndex = 1;
            this.btnTransfer.Text = "Transfer Stock";
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(3, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 20);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.lblDescription);
            this.panelControl2.Controls.Add(this.btnViewItemCode);
            this.panelControl2.Controls.Add(this.labelControl22);
            this.panelControl2.Controls.Add(this.PartNumberLookUpEdit);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(999, 24);
            this.panelControl2.TabIndex = 3;
            // 
            // lblDescription
            // 
            this.lblDescription.Appearance.ForeColor = System.Drawing.Color.LimeGreen;
            this.lblDescription.Location = new System.Drawing.Point(322, 5);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(16, 13);
            this.lblDescription.TabIndex = 72;
            this.lblDescription.Text = "....";
            // 
            // btnViewItemCode
            // 
            this.btnViewItemCode.Location = new System.Drawing.Point(292, 2);
            this.btnViewItemCode.Name = "btnViewItemCode";
            this.btnViewItemCode.Size = new System.Drawing.Size(24, 20);
            this.btnViewItemCode.TabIndex = 71;
            this.btnViewItemCode.Text = "...";
            this.btnViewItemCode.ToolTip = "Open Inventory Item";
            this.btnViewItemCode.Click += new System.EventHandler(this.btnViewItemCode_Click);
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(24, 5);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(49, 13);
            this.labelControl22.TabIndex = 70;
            this.labelControl22.Text = "Itemcode:";
            // 
            // PartNumberLookUpEdit
            // 
            this.PartNumberLookUpEdit.Location = new System.Drawing.Point(81, 2);
            this.PartNumberLookUpEdit.Name = "PartNumberLookUpEdit";
            this.PartNumberLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.PartNumberLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.PartNumberLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PartNumberLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Partnumber", "Item Code", 73, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.PartNumberLookUpEdit.Properties.DataSource = this.bsItemCodes;
            this.PartNumberLookUpEdit.Properties.DisplayMember = "Partnumber";
            this.PartNumberLookUpEdit.Properties.ValueMember = "Partnumber";
            this.PartNumberLookUpEdit.Size = new System.Drawing.Size(190, 20);
            this.PartNumberLookUpEdit.TabIndex = 69;
            this.PartNumberLookUpEdit.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.PartNumberLookUpEdit_Closed);
            // 
            // bsItemCodes
            // 
            this.bsItemCodes.DataSource = typeof(Inventories.ItemPartnumber);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.pnlScanLine);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 461);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(999, 37);
            this.panelControl3.TabIndex = 5;
            // 
            // pnlScanLine
            // 
            this.pnlScanLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlScanLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScanLine.Location = new System.Drawing.Point(2, 2);
            this.pnlScanLine.Name = "pnlScanLine";
            this.pnlScanLine.Size = new System.Drawing.Size(995, 33);
            this.pnlScanLine.TabIndex = 7;
            this.pnlScanLine.Visible = false;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsData;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 24);
            this.gridControl1.MainView = this.gvLines;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnDelete});
            this.gridControl1.Size = new System.Drawing.Size(999, 437);
            this.gridControl1.TabIndex = 6;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLines});
            // 
            // bsData
            // 
            this.bsData.DataSource = typeof(Inventories.StockTransferLine);
            // 
            // gvLines
            // 
            this.gvLines.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDelete,
            this.colItemCode,
            this.colBarcode,
            this.colDescription,
            this.colQty,
            this.colIsAlias,
            this.colColour,
            this.colSize,
            this.colAliasItemcode,
            this.colIsSerialItem,
            this.colSerialNumber});
            this.gvLines.GridControl = this.gridControl1;
            this.gvLines.Name = "gvLines";
            this.gvLines.OptionsView.ShowGroupPanel = false;
            this.gvLines.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvLines_RowCellClick);
            // 
            // colDelete
            // 
            this.colDelete.Caption = " ";
            this.colDelete.ColumnEdit = this.bbtnDelete;
            this.colDelete.Name = "colDelete";
            this.colDelete.OptionsColumn.AllowSize = false;
            this.colDelete.OptionsColumn.FixedWidth = true;
            this.colDelete.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colDelete.Visible = true;
            this.colDelete.VisibleIndex = 0;
            this.colDelete.Width = 31;
            // 
            // bbtnDelete
            // 
            this.bbtnDelete.AutoHeight = false;
            this.bbtnDelete.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("bbtnDelete.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.bbtnDelete.Name = "bbtnDelete";
            this.bbtnDelete.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnDelete_ButtonClick);
            // 
            // colItemCode
            // 
            this.colItemCode.FieldName = "ItemCode";
            this.colItemCode.Name = "colItemCode";
            this.colItemCode.OptionsColumn.AllowMove = false;
            this.colItemCode.OptionsColumn.AllowSize = false;
            this.colItemCode.OptionsColumn.FixedWidth = true;
            this.colItemCode.OptionsColumn.ReadOnly = true;
            this.colItemCode.Visible = true;
            this.colItemCode.VisibleIndex = 1;
            this.colItemCode.Width = 120;
            // 
            // colBarcode
            // 
            this.colBarcode.FieldName = "Barcode";
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.OptionsColumn.AllowMove = false;
            this.colBarcode.OptionsColumn.AllowSize = false;
            this.colBarcode.OptionsColumn.FixedWidth = true;
            this.colBarcode.OptionsColumn.ReadOnly = true;
            this.colBarcode.Visible = true;
            this.colBarcode.VisibleIndex = 2;
            this.colBarcode.Width = 100;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 3;
            this.colDescription.Width = 250;
            // 
            // colQty
            // 
            this.colQty.FieldName = "Qty";
            this.colQty.Name = "colQty";
            this.colQty.OptionsColumn.AllowMove = false;
            this.colQty.OptionsColumn.AllowSize = false;
            this.colQty.OptionsColumn.FixedWidth = true;
            this.colQty.Visible = true;
            this.colQty.VisibleIndex = 4;
            this.colQty.Width = 40;
            // 
            // colIsAlias
            // 
            this.colIsAlias.Caption = "Alias";
            this.colIsAlias.FieldName = "IsAlias";
            this.colIsAlias.Name = "colIsAlias";
            this.colIsAlias.OptionsColumn.AllowMove = false;
            this.colIsAlias.OptionsColumn.AllowSize = false;
            this.colIsAlias.OptionsColumn.FixedWidth = true;
            this.colIsAlias.OptionsColumn.ReadOnly = true;
            this.colIsAlias.Visible = true;
            this.colIsAlias.VisibleIndex = 5;
            this.colIsAlias.Width = 50;
            // 
            // colColour
            // 
            this.colColour.FieldName = "Colour";
            this.colColour.Name = "colColour";
            this.colColour.OptionsColumn.AllowMove = false;
            this.colColour.OptionsColumn.AllowSize = false;
            this.colColour.OptionsColumn.FixedWidth = true;
            this.colColour.OptionsColumn.ReadOnly = true;
            this.colColour.Visible = true;
            this.colColour.VisibleIndex = 6;
            this.colColour.Width = 70;
            // 
            // colSize
            // 
            this.colSize.FieldName = "Size";
            this.colSize.Name = "colSize";
            this.colSize.OptionsColumn.AllowMove = false;
            this.colSize.OptionsColumn.AllowSize = false;
            this.colSize.OptionsColumn.FixedWidth = true;
            this.colSize.OptionsColumn.ReadOnly = true;
            this.colSize.Visible = true;
            this.colSize.VisibleIndex = 7;
            this.colSize.Width = 50;
            // 
            // colAliasItemcode
            // 
            this.colAliasItemcode.FieldName = "AliasItemcode";
            this.colAliasItemcode.Name = "colAliasItemcode";
            this.colAliasItemcode.OptionsColumn.AllowMove = false;
            this.colAliasItemcode.OptionsColumn.AllowSize = false;
            this.colAliasItemcode.OptionsColumn.FixedWidth = true;
            this.colAliasItemcode.OptionsColumn.ReadOnly = true;
            this.colAliasItemcode.Visible = true;
            this.colAliasItemcode.VisibleIndex = 8;
            this.colAliasItemcode.Width = 120;
            // 
            // colIsSerialItem
            // 
            this.colIsSerialItem.Caption = "Serial";
            this.colIsSerialItem.FieldName = "IsSerialItem";
            this.colIsSerialItem.Name = "colIsSerialItem";
            this.colIsSerialItem.OptionsColumn.AllowMove = false;
            this.colIsSerialItem.OptionsColumn.AllowSize = false;
            this.colIsSerialItem.OptionsColumn.FixedWidth = true;
            this.colIsSerialItem.OptionsColumn.ReadOnly = true;
            this.colIsSerialItem.Visible = true;
            this.colIsSerialItem.VisibleIndex = 9;
            this.colIsSerialItem.Width = 50;
            // 
            // colSerialNumber
            // 
            this.colSerialNumber.FieldName = "SerialNumber";
            this.colSerialNumber.Name = "colSerialNumber";
            this.colSerialNumber.OptionsColumn.AllowMove = false;
            this.colSerialNumber.OptionsColumn.AllowSize = false;
            this.colSerialNumber.OptionsColumn.FixedWidth = true;
            this.colSerialNumber.OptionsColumn.ReadOnly = true;
            this.colSerialNumber.Visible = true;
            this.colSerialNumber.VisibleIndex = 10;
            this.colSerialNumber.Width = 100;
            // 
            // bgwTransfer
            // 
            this.bgwTransfer.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwTransfer_DoWork);
            this.bgwTransfer.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwTransfer_RunWorkerCompleted);
            // 
            // pgpProcessStock
            // 
            this.pgpProcessStock.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessStock.Appearance.Options.UseBackColor = true;
            this.pgpProcessStock.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgpProcessStock.AppearanceCaption.Options.UseFont = true;
            this.pgpProcessStock.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pgpProcessStock.AppearanceDescription.Options.UseFont = true;
            this.pgpProcessStock.Description = "Processing Transfer ...";
            this.pgpProcessStock.Dock = System.Windows.Forms.DockStyle.Top;
            this.pgpProcessStock.Location = new System.Drawing.Point(0, 24);
            this.pgpProcessStock.Name = "pgpProcessStock";
            this.pgpProcessStock.Size = new System.Drawing.Size(999, 48);
            this.pgpProcessStock.TabIndex = 41;
            this.pgpProcessStock.Text = "progressPanel2";
            this.pgpProcessStock.Visible = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(934, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(62, 20);
            this.btnPrint.TabIndex = 16;
            this.btnPrint.Text = "Print";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // frmTransferStockToOtherItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(999, 524);
            this.ControlBox = false;
            this.Controls.Add(this.pgpProcessStock);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmTransferStockToOtherItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transfer StockTo Other Item";
            this.Load += new System.EventHandler(this.frmTransferStockToOtherItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PartNumberLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItemCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlScanLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnDelete)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        public DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLines;
        private System.Windows.Forms.BindingSource bsData;
        private DevExpress.XtraGrid.Columns.GridColumn colItemCode;
        private DevExpress.XtraGrid.Columns.GridColumn colBarcode;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colQty;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colColour;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colAliasItemcode;
        private DevExpress.XtraGrid.Columns.GridColumn colIsSerialItem;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialNumber;
        private DevExpress.XtraEditors.PanelControl pnlScanLine;
        private DevExpress.XtraEditors.SimpleButton btnViewItemCode;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LookUpEdit PartNumberLookUpEdit;
        private System.Windows.Forms.BindingSource bsItemCodes;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colDelete;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnDelete;
        private DevExpress.XtraEditors.SimpleButton btnTransfer;
        private System.ComponentModel.BackgroundWorker bgwTransfer;
        private DevExpress.XtraWaitForm.ProgressPanel pgpProcessStock;
        private DevExpress.XtraEditors.SimpleButton btnPrint;

    }
}
