namespace MiraLin
{
    partial class frmGRVSerialNumbers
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGRVSerialNumbers));
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.txtPINumber = new DevExpress.XtraEditors.TextEdit();
            this.bsNewSerialNumberHeader = new System.Windows.Forms.BindingSource();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.bsSerialNumbers = new System.Windows.Forms.BindingSource();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gvSerialNumbers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAltSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFrameSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiverSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPINumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsFA = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPINumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNewSerialNumberHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSerialNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSerialNumbers)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnPrint);
            this.panelControl3.Controls.Add(this.btnSave);
            this.panelControl3.Controls.Add(this.btnClose);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 491);
            this.panelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(789, 32);
            this.panelControl3.TabIndex = 3;
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(637, 2);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 28);
            this.btnPrint.TabIndex = 49;
            this.btnPrint.Text = "Print";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(712, 2);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 28);
            this.btnSave.TabIndex = 48;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(2, 2);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 28);
            this.btnClose.TabIndex = 47;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.txtPINumber);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.textEdit3);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.textEdit2);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.textEdit1);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(789, 78);
            this.panelControl1.TabIndex = 4;
            // 
            // txtPINumber
            // 
            this.txtPINumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsNewSerialNumberHeader, "PINumber", true));
            this.txtPINumber.Location = new System.Drawing.Point(85, 43);
            this.txtPINumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPINumber.Name = "txtPINumber";
            this.txtPINumber.Size = new System.Drawing.Size(135, 22);
            this.txtPINumber.TabIndex = 7;
            this.txtPINumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPINumber_KeyPress);
            // 
            // bsNewSerialNumberHeader
            // 
            this.bsNewSerialNumberHeader.DataSource = typeof(MelvinixDataLib.SerialNumbers.NewSerialNumberHeader);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(20, 47);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 16);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "PI Number";
            // 
            // textEdit3
            // 
            this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsNewSerialNumberHeader, "OrderNumber", true));
            this.textEdit3.Location = new System.Drawing.Point(322, 11);
            this.textEdit3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Size = new System.Drawing.Size(135, 22);
            this.textEdit3.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(236, 15);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(82, 16);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Order Number";
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsNewSerialNumberHeader, "GRVNumber", true));
            this.textEdit2.Location = new System.Drawing.Point(558, 12);
            this.textEdit2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Size = new System.Drawing.Size(135, 22);
            this.textEdit2.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(479, 15);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(73, 16);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "GRV Number";
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsNewSerialNumberHeader, "Warehouse", true));
            this.textEdit1.Location = new System.Drawing.Point(85, 11);
            this.textEdit1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(135, 22);
            this.textEdit1.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(14, 15);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(65, 16);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Warehouse";
            // 
            // bsSerialNumbers
            // 
            this.bsSerialNumbers.DataMember = "SerialNumbers";
            this.bsSerialNumbers.DataSource = this.bsNewSerialNumberHeader;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsSerialNumbers;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl1.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gridControl1.Location = new System.Drawing.Point(0, 78);
            this.gridControl1.MainView = this.gvSerialNumbers;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(789, 413);
            this.gridControl1.TabIndex = 5;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSerialNumbers});
            // 
            // gvSerialNumbers
            // 
            this.gvSerialNumbers.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.gvSerialNumbers.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.gvSerialNumbers.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvSerialNumbers.Appearance.FocusedRow.Options.UseFont = true;
            this.gvSerialNumbers.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.gvSerialNumbers.Appearance.GroupPanel.Options.UseFont = true;
            this.gvSerialNumbers.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.gvSerialNumbers.Appearance.GroupRow.Options.UseFont = true;
            this.gvSerialNumbers.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gvSerialNumbers.Appearance.Row.Options.UseFont = true;
            this.gvSerialNumbers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.colItemCode,
            this.colLineID,
            this.colAltSerialNumber,
            this.colSerialNumber,
            this.colFrameSerialNumber,
            this.colReceiverSerialNumber,
            this.colPINumber,
            this.colIsFA});
            this.gvSerialNumbers.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvSerialNumbers.GridControl = this.gridControl1;
            this.gvSerialNumbers.GroupCount = 1;
            this.gvSerialNumbers.Name = "gvSerialNumbers";
            this.gvSerialNumbers.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvSerialNumbers.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvSerialNumbers.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvSerialNumbers.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvSerialNumbers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvSerialNumbers.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvSerialNumbers.OptionsView.EnableAppearanceEvenRow = true;
            this.gvSerialNumbers.OptionsView.EnableAppearanceOddRow = true;
            this.gvSerialNumbers.OptionsView.ShowGroupPanel = false;
            this.gvSerialNumbers.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colItemCode, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gvSerialNumbers.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvSerialNumbers_RowClick);
            this.gvSerialNumbers.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvSerialNumbers_RowCellClick);
            this.gvSerialNumbers.ShownEditor += new System.EventHandler(this.gvSerialNumbers_ShownEditor);
            this.gvSerialNumbers.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvSerialNumbers_FocusedRowChanged);
            this.gvSerialNumbers.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvSerialNumbers_CellValueChanged);
            this.gvSerialNumbers.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvSerialNumbers_KeyPress);
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            // 
            // colItemCode
            // 
            this.colItemCode.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
            this.colItemCode.AppearanceHeader.Options.UseFont = true;
            this.colItemCode.Caption = "Item Code";
            this.colItemCode.FieldName = "ItemCode";
            this.colItemCode.Name = "colItemCode";
            this.colItemCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colItemCode.Visible = true;
            this.colItemCode.VisibleIndex = 1;
            // 
            // colLineID
            // 
            this.colLineID.Caption = "Index";
            this.colLineID.FieldName = "LineID";
            this.colLineID.Name = "colLineID";
            this.colLineID.OptionsColumn.AllowEdit = false;
            this.colLineID.OptionsColumn.FixedWidth = true;
            this.colLineID.OptionsColumn.ReadOnly = true;
            this.colLineID.Width = 41;
            // 
            // colAltSerialNumber
            // 
            this.colAltSerialNumber.Caption = "Register Number";
            this.colAltSerialNumber.FieldName = "AltSerialNumber";
            this.colAltSerialNumber.Name = "colAltSerialNumber";
            this.colAltSerialNumber.OptionsColumn.FixedWidth = true;
            this.colAltSerialNumber.Visible = true;
            this.colAltSerialNumber.VisibleIndex = 0;
            this.colAltSerialNumber.Width = 120;
            // 
            // colSerialNumber
            // 
            this.colSerialNumber.Caption = "Serial Number";
            this.colSerialNumber.FieldName = "SerialNumber";
            this.colSerialNumber.Name = "colSerialNumber";
            this.colSerialNumber.OptionsColumn.FixedWidth = true;
            this.colSerialNumber.Visible = true;
            this.colSerialNumber.VisibleIndex = 1;
            this.colSerialNumber.Width = 150;
            // 
            // colFrameSerialNumber
            // 
            this.colFrameSerialNumber.FieldName = "FrameSerialNumber";
            this.colFrameSerialNumber.Name = "colFrameSerialNumber";
            this.colFrameSerialNumber.OptionsColumn.FixedWidth = true;
            this.colFrameSerialNumber.Visible = true;
            this.colFrameSerialNumber.VisibleIndex = 2;
            this.colFrameSerialNumber.Width = 150;
            // 
            // colReceiverSerialNumber
            // 
            this.colReceiverSerialNumber.FieldName = "ReceiverSerialNumber";
            this.colReceiverSerialNumber.Name = "colReceiverSerialNumber";
            this.colReceiverSerialNumber.OptionsColumn.FixedWidth = true;
            this.colReceiverSerialNumber.Visible = true;
            this.colReceiverSerialNumber.VisibleIndex = 3;
            this.colReceiverSerialNumber.Width = 150;
            // 
            // colPINumber
            // 
            this.colPINumber.Caption = "PI Number";
            this.colPINumber.FieldName = "PINumber";
            this.colPINumber.Name = "colPINumber";
            this.colPINumber.Visible = true;
            this.colPINumber.VisibleIndex = 4;
            this.colPINumber.Width = 532;
            // 
            // colIsFA
            // 
            this.colIsFA.FieldName = "IsFA";
            this.colIsFA.Name = "colIsFA";
            // 
            // frmGRVSerialNumbers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 523);
            this.ControlBox = false;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmGRVSerialNumbers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Receive Serial Numbers";
            this.Load += new System.EventHandler(this.frmGRVSerialNumbers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPINumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNewSerialNumberHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSerialNumbers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSerialNumbers)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource bsNewSerialNumberHeader;
        private System.Windows.Forms.BindingSource bsSerialNumbers;
        private DevExpress.XtraEditors.TextEdit txtPINumber;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSerialNumbers;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colItemCode;
        private DevExpress.XtraGrid.Columns.GridColumn colLineID;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colAltSerialNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colPINumber;
        private DevExpress.XtraGrid.Columns.GridColumn colFrameSerialNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiverSerialNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colIsFA;
    }
}
