namespace MiraLin.UserControls.History
{
    partial class ctrlCustLA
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlCustLA));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.dgLA = new DevExpress.XtraGrid.GridControl();
            this.bsLegalyArmedHistory = new System.Windows.Forms.BindingSource(this.components);
            this.gvLA = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.colCaseNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnCaseNumber = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnInvoiceNumber = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colOpenedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateOpened = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTargetDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateClosed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOpened = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMotivate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClosed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAppType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFAType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgLA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLegalyArmedHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnCaseNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnInvoiceNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.dgLA);
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(656, 347);
            this.panelControl1.TabIndex = 0;
            // 
            // dgLA
            // 
            this.dgLA.DataSource = this.bsLegalyArmedHistory;
            this.dgLA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgLA.Location = new System.Drawing.Point(2, 2);
            this.dgLA.MainView = this.gvLA;
            this.dgLA.Name = "dgLA";
            this.dgLA.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnCaseNumber,
            this.bbtnInvoiceNumber,
            this.repositoryItemImageComboBox1});
            this.dgLA.Size = new System.Drawing.Size(652, 317);
            this.dgLA.TabIndex = 2;
            this.dgLA.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLA});
            // 
            // bsLegalyArmedHistory
            // 
            this.bsLegalyArmedHistory.DataSource = typeof(MiraLin.Classes.History.LegalyArmedHistory);
            // 
            // gvLA
            // 
            this.gvLA.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gvLA.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Green;
            this.gvLA.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvLA.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvLA.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colImage,
            this.colCaseNumber,
            this.colStatus,
            this.colType,
            this.colInvoiceNumber,
            this.colOpenedBy,
            this.colDateOpened,
            this.colTargetDate,
            this.colStatusDate,
            this.colDateClosed,
            this.colOpened,
            this.colMotivate,
            this.colWIP,
            this.colClosed,
            this.colAppType,
            this.colDescription,
            this.colFAType,
            this.colTotal});
            this.gvLA.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvLA.GridControl = this.dgLA;
            this.gvLA.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gvLA.Name = "gvLA";
            this.gvLA.OptionsView.ColumnAutoWidth = false;
            this.gvLA.OptionsView.EnableAppearanceEvenRow = true;
            this.gvLA.OptionsView.ShowGroupPanel = false;
            this.gvLA.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colTargetDate, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colImage, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvLA.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvLA_RowClick);
            this.gvLA.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvLA_RowCellClick);
            this.gvLA.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvLA_FocusedRowChanged);
            this.gvLA.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gvLA_CustomUnboundColumnData);
            // 
            // colImage
            // 
            this.colImage.Caption = "gridColumn1";
            this.colImage.ColumnEdit = this.repositoryItemImageComboBox1;
            this.colImage.FieldName = "colImage";
            this.colImage.Name = "colImage";
            this.colImage.OptionsColumn.AllowSize = false;
            this.colImage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colImage.OptionsColumn.FixedWidth = true;
            this.colImage.OptionsColumn.ShowCaption = false;
            this.colImage.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.colImage.Visible = true;
            this.colImage.VisibleIndex = 0;
            this.colImage.Width = 20;
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Completed", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("TimesUp", 1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Warning", 2, 2)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.SmallImages = this.imageCollection1;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.InsertGalleryImage("apply_16x16.png", "images/actions/apply_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/apply_16x16.png"), 0);
            this.imageCollection1.Images.SetKeyName(0, "apply_16x16.png");
            this.imageCollection1.InsertGalleryImage("time2_16x16.png", "images/number%20formats/time2_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/number%20formats/time2_16x16.png"), 1);
            this.imageCollection1.Images.SetKeyName(1, "time2_16x16.png");
            this.imageCollection1.Images.SetKeyName(2, "warning.png");
            // 
            // colCaseNumber
            // 
            this.colCaseNumber.Caption = "Case Number";
            this.colCaseNumber.ColumnEdit = this.bbtnCaseNumber;
            this.colCaseNumber.FieldName = "CaseNumber";
            this.colCaseNumber.Name = "colCaseNumber";
            this.colCaseNumber.OptionsColumn.AllowMove = false;
            this.colCaseNumber.OptionsColumn.AllowSize = false;
            this.colCaseNumber.OptionsColumn.FixedWidth = true;
            this.colCaseNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colCaseNumber.Visible = true;
            this.colCaseNumber.VisibleIndex = 1;
            this.colCaseNumber.Width = 85;
            // 
            // bbtnCaseNumber
            // 
            this.bbtnCaseNumber.AutoHeight = false;
            this.bbtnCaseNumber.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            this.bbtnCaseNumber.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnCaseNumber.Name = "bbtnCaseNumber";
            this.bbtnCaseNumber.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnCaseNumber_ButtonClick);
            // 
            // colStatus
            // 
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.AllowEdit = false;
            this.colStatus.OptionsColumn.AllowSize = false;
            this.colStatus.OptionsColumn.FixedWidth = true;
            this.colStatus.OptionsColumn.ReadOnly = true;
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 2;
            this.colStatus.Width = 150;
            // 
            // colType
            // 
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.OptionsColumn.AllowEdit = false;
            this.colType.OptionsColumn.AllowMove = false;
            this.colType.OptionsColumn.AllowSize = false;
            this.colType.OptionsColumn.FixedWidth = true;
            this.colType.Visible = true;
            this.colType.VisibleIndex = 3;
            this.colType.Width = 150;
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.ColumnEdit = this.bbtnInvoiceNumber;
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            this.colInvoiceNumber.OptionsColumn.AllowSize = false;
            this.colInvoiceNumber.OptionsColumn.FixedWidth = true;
            this.colInvoiceNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colInvoiceNumber.Visible = true;
            this.colInvoiceNumber.VisibleIndex = 4;
            this.colInvoiceNumber.Width = 85;
            // 
            // bbtnInvoiceNumber
            // 
            this.bbtnInvoiceNumber.AutoHeight = false;
            this.bbtnInvoiceNumber.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", null, null, true)});
            this.bbtnInvoiceNumber.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnInvoiceNumber.Name = "bbtnInvoiceNumber";
            this.bbtnInvoiceNumber.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnInvoiceNumber_ButtonClick);
            // 
            // colOpenedBy
            // 
            this.colOpenedBy.FieldName = "OpenedBy";
            this.colOpenedBy.Name = "colOpenedBy";
            this.colOpenedBy.OptionsColumn.AllowEdit = false;
            this.colOpenedBy.OptionsColumn.AllowMove = false;
            this.colOpenedBy.OptionsColumn.AllowSize = false;
            this.colOpenedBy.OptionsColumn.FixedWidth = true;
            this.colOpenedBy.OptionsColumn.ReadOnly = true;
            this.colOpenedBy.Visible = true;
            this.colOpenedBy.VisibleIndex = 5;
            // 
            // colDateOpened
            // 
            this.colDateOpened.Caption = "Opened";
            this.colDateOpened.FieldName = "DateOpened";
            this.colDateOpened.Name = "colDateOpened";
            this.colDateOpened.OptionsColumn.AllowEdit = false;
            this.colDateOpened.OptionsColumn.AllowMove = false;
            this.colDateOpened.OptionsColumn.AllowSize = false;
            this.colDateOpened.OptionsColumn.FixedWidth = true;
            this.colDateOpened.OptionsColumn.ReadOnly = true;
            this.colDateOpened.Visible = true;
            this.colDateOpened.VisibleIndex = 6;
            // 
            // colTargetDate
            // 
            this.colTargetDate.Caption = "Target";
            this.colTargetDate.FieldName = "TargetDate";
            this.colTargetDate.Name = "colTargetDate";
            this.colTargetDate.OptionsColumn.AllowEdit = false;
            this.colTargetDate.OptionsColumn.AllowMove = false;
            this.colTargetDate.OptionsColumn.AllowSize = false;
            this.colTargetDate.OptionsColumn.FixedWidth = true;
            this.colTargetDate.OptionsColumn.ReadOnly = true;
            this.colTargetDate.Visible = true;
            this.colTargetDate.VisibleIndex = 7;
            // 
            // colStatusDate
            // 
            this.colStatusDate.Caption = "Status";
            this.colStatusDate.FieldName = "StatusDate";
            this.colStatusDate.Name = "colStatusDate";
            this.colStatusDate.OptionsColumn.AllowEdit = false;
            this.colStatusDate.OptionsColumn.AllowMove = false;
            this.colStatusDate.OptionsColumn.AllowSize = false;
            this.colStatusDate.OptionsColumn.FixedWidth = true;
            this.colStatusDate.OptionsColumn.ReadOnly = true;
            this.colStatusDate.Visible = true;
            this.colStatusDate.VisibleIndex = 8;
            // 
            // colDateClosed
            // 
            this.colDateClosed.Caption = "Closed";
            this.colDateClosed.FieldName = "DateClosed";
            this.colDateClosed.Name = "colDateClosed";
            this.colDateClosed.OptionsColumn.AllowEdit = false;
            this.colDateClosed.OptionsColumn.AllowMove = false;
            this.colDateClosed.OptionsColumn.AllowSize = false;
            this.colDateClosed.OptionsColumn.FixedWidth = true;
            this.colDateClosed.OptionsColumn.ReadOnly = true;
            this.colDateClosed.Visible = true;
            this.colDateClosed.VisibleIndex = 9;
            // 
            // colOpened
            // 
            this.colOpened.Caption = "O";
            this.colOpened.FieldName = "Opened";
            this.colOpened.Name = "colOpened";
            this.colOpened.OptionsColumn.AllowEdit = false;
            this.colOpened.OptionsColumn.AllowSize = false;
            this.colOpened.OptionsColumn.FixedWidth = true;
            this.colOpened.OptionsColumn.ReadOnly = true;
            this.colOpened.Visible = true;
            this.colOpened.VisibleIndex = 10;
            this.colOpened.Width = 20;
            // 
            // colMotivate
            // 
            this.colMotivate.Caption = "M";
            this.colMotivate.FieldName = "Motivate";
            this.colMotivate.Name = "colMotivate";
            this.colMotivate.OptionsColumn.AllowEdit = false;
            this.colMotivate.OptionsColumn.AllowMove = false;
            this.colMotivate.OptionsColumn.AllowSize = false;
            this.colMotivate.OptionsColumn.FixedWidth = true;
            this.colMotivate.OptionsColumn.ReadOnly = true;
            this.colMotivate.Visible = true;
            this.colMotivate.VisibleIndex = 11;
            this.colMotivate.Width = 20;
            // 
            // colWIP
            // 
            this.colWIP.Caption = "W";
            this.colWIP.FieldName = "WIP";
            this.colWIP.Name = "colWIP";
            this.colWIP.OptionsColumn.AllowEdit = false;
            this.colWIP.OptionsColumn.AllowMove = false;
            this.colWIP.OptionsColumn.AllowSize = false;
            this.colWIP.OptionsColumn.FixedWidth = true;
            this.colWIP.OptionsColumn.ReadOnly = true;
            this.colWIP.Visible = true;
            this.colWIP.VisibleIndex = 12;
            this.colWIP.Width = 20;
            // 
            // colClosed
            // 
            this.colClosed.Caption = "C";
            this.colClosed.FieldName = "Closed";
            this.colClosed.Name = "colClosed";
            this.colClosed.OptionsColumn.AllowEdit = false;
            this.colClosed.OptionsColumn.AllowMove = false;
            this.colClosed.OptionsColumn.AllowSize = false;
            this.colClosed.OptionsColumn.FixedWidth = true;
            this.colClosed.OptionsColumn.ReadOnly = true;
            this.colClosed.Visible = true;
            this.colClosed.VisibleIndex = 13;
            this.colClosed.Width = 20;
            // 
            // colAppType
            // 
            this.colAppType.FieldName = "AppType";
            this.colAppType.Name = "colAppType";
            this.colAppType.OptionsColumn.AllowEdit = false;
            this.colAppType.OptionsColumn.AllowMove = false;
            this.colAppType.OptionsColumn.AllowSize = false;
            this.colAppType.OptionsColumn.FixedWidth = true;
            this.colAppType.OptionsColumn.ReadOnly = true;
            this.colAppType.Visible = true;
            this.colAppType.VisibleIndex = 14;
            this.colAppType.Width = 150;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowSize = false;
            this.colDescription.OptionsColumn.FixedWidth = true;
            this.colDescription.OptionsColumn.ReadOnly = true;
            this.colDescription.Width = 100;
            // 
            // colFAType
            // 
            this.colFAType.FieldName = "FAType";
            this.colFAType.Name = "colFAType";
            this.colFAType.OptionsColumn.AllowEdit = false;
            this.colFAType.OptionsColumn.AllowMove = false;
            this.colFAType.OptionsColumn.AllowSize = false;
            this.colFAType.OptionsColumn.FixedWidth = true;
            this.colFAType.OptionsColumn.ReadOnly = true;
            this.colFAType.Visible = true;
            this.colFAType.VisibleIndex = 15;
            // 
            // colTotal
            // 
            this.colTotal.DisplayFormat.FormatString = "{0:N2}";
            this.colTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotal.FieldName = "Total";
            this.colTotal.Name = "colTotal";
            this.colTotal.OptionsColumn.AllowEdit = false;
            this.colTotal.OptionsColumn.AllowSize = false;
            this.colTotal.OptionsColumn.FixedWidth = true;
            this.colTotal.OptionsColumn.ReadOnly = true;
            this.colTotal.Visible = true;
            this.colTotal.VisibleIndex = 16;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnPrint);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(2, 319);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl3.Size = new System.Drawing.Size(652, 26);
            this.panelControl3.TabIndex = 1;
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(574, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 20);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // ctrlCustLA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "ctrlCustLA";
            this.Size = new System.Drawing.Size(656, 347);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgLA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLegalyArmedHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnCaseNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnInvoiceNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl dgLA;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLA;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private System.Windows.Forms.BindingSource bsLegalyArmedHistory;
        private DevExpress.XtraGrid.Columns.GridColumn colCaseNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colOpenedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colDateOpened;
        private DevExpress.XtraGrid.Columns.GridColumn colTargetDate;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDateClosed;
        private DevExpress.XtraGrid.Columns.GridColumn colOpened;
        private DevExpress.XtraGrid.Columns.GridColumn colMotivate;
        private DevExpress.XtraGrid.Columns.GridColumn colWIP;
        private DevExpress.XtraGrid.Columns.GridColumn colClosed;
        private DevExpress.XtraGrid.Columns.GridColumn colAppType;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colFAType;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnCaseNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
    }
}
