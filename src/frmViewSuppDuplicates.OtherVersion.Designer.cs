using DevExpress.XtraEditors.Repository;
namespace MiraLin
{
    partial class frmViewSuppDuplicates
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmViewSuppDuplicates));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue2 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleUniqueDuplicate formatConditionRuleUniqueDuplicate1 = new DevExpress.XtraEditors.FormatConditionRuleUniqueDuplicate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule4 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleUniqueDuplicate formatConditionRuleUniqueDuplicate2 = new DevExpress.XtraEditors.FormatConditionRuleUniqueDuplicate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule5 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleUniqueDuplicate formatConditionRuleUniqueDuplicate3 = new DevExpress.XtraEditors.FormatConditionRuleUniqueDuplicate();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.colIsMaster = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMergeWith = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTelCellNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVATNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmailAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSupplierName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnMerge = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnCloseCustForm = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsSuppMergDetail = new System.Windows.Forms.BindingSource(this.components);
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSupplierNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnSupp = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colAddress1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddressCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgeing01 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgeing02 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgeing03 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgeing04 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgeing05 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.reCheckMaster = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.reCheckMerge = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSuppMergDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnSupp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reCheckMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reCheckMerge)).BeginInit();
            this.SuspendLayout();
            // 
            // colIsMaster
            // 
            this.colIsMaster.Caption = "Master";
            this.colIsMaster.FieldName = "IsMaster";
            this.colIsMaster.Name = "colIsMaster";
            this.colIsMaster.OptionsColumn.FixedWidth = true;
            this.colIsMaster.Visible = true;
            this.colIsMaster.VisibleIndex = 0;
            this.colIsMaster.Width = 42;
            // 
            // colMergeWith
            // 
            this.colMergeWith.Caption = "Merge";
            this.colMergeWith.FieldName = "MergeWith";
            this.colMergeWith.Name = "colMergeWith";
            this.colMergeWith.OptionsColumn.AllowMove = false;
            this.colMergeWith.OptionsColumn.AllowSize = false;
            this.colMergeWith.OptionsColumn.FixedWidth = true;
            this.colMergeWith.Visible = true;
            this.colMergeWith.VisibleIndex = 1;
            this.colMergeWith.Width = 45;
            // 
            // colTelCellNumber
            // 
            this.colTelCellNumber.Caption = "Cell #";
            this.colTelCellNumber.FieldName = "TelCellNumber";
            this.colTelCellNumber.Name = "colTelCellNumber";
            this.colTelCellNumber.OptionsColumn.FixedWidth = true;
            this.colTelCellNumber.Visible = true;
            this.colTelCellNumber.VisibleIndex = 10;
            this.colTelCellNumber.Width = 97;
            // 
            // colVATNumber
            // 
            this.colVATNumber.FieldName = "VATNumber";
            this.colVATNumber.Name = "colVATNumber";
            this.colVATNumber.Visible = true;
            this.colVATNumber.VisibleIndex = 9;
            // 
            // colEmailAddress
            // 
            this.colEmailAddress.FieldName = "EmailAddress";
            this.colEmailAddress.Name = "colEmailAddress";
            this.colEmailAddress.OptionsColumn.FixedWidth = true;
            this.colEmailAddress.Visible = true;
            this.colEmailAddress.VisibleIndex = 11;
            this.colEmailAddress.Width = 165;
            // 
            // colSupplierName
            // 
            this.colSupplierName.FieldName = "SupplierName";
            this.colSupplierName.Name = "colSupplierName";
            this.colSupplierName.OptionsColumn.FixedWidth = true;
            this.colSupplierName.Visible = true;
            this.colSupplierName.VisibleIndex = 3;
            this.colSupplierName.Width = 132;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnMerge);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl1.Size = new System.Drawing.Size(973, 37);
            this.panelControl1.TabIndex = 0;
            // 
            // btnMerge
            // 
            this.btnMerge.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnMerge.Image = ((System.Drawing.Image)(resources.GetObject("btnMerge.Image")));
            this.btnMerge.Location = new System.Drawing.Point(3, 3);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(166, 31);
            this.btnMerge.TabIndex = 0;
            this.btnMerge.Text = "Merge Selected Records";
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnCloseCustForm);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 380);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(973, 26);
            this.panelControl2.TabIndex = 1;
            // 
            // btnCloseCustForm
            // 
            this.btnCloseCustForm.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCloseCustForm.Image = ((System.Drawing.Image)(resources.GetObject("btnCloseCustForm.Image")));
            this.btnCloseCustForm.Location = new System.Drawing.Point(2, 2);
            this.btnCloseCustForm.Name = "btnCloseCustForm";
            this.btnCloseCustForm.Size = new System.Drawing.Size(90, 22);
            this.btnCloseCustForm.TabIndex = 7;
            this.btnCloseCustForm.Text = "Close";
            this.btnCloseCustForm.Click += new System.EventHandler(this.btnCloseCustForm_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsSuppMergDetail;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 37);
            this.gridControl1.MainView = this.gvDetail;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reCheckMaster,
            this.reCheckMerge,this.bbtnSupp});
            this.gridControl1.Size = new System.Drawing.Size(973, 343);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // bsSuppMergDetail
            // 
            this.bsSuppMergDetail.DataSource = typeof(MiraLin.Classes.RecordMerging.SuppMergRecords);
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gvDetail.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Green;
            this.gvDetail.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvDetail.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIsMaster,
            this.colMergeWith,
            this.colSupplierNumber,
            this.colSupplierName,
            this.colAddress1,
            this.colAddress2,
            this.colAddress3,
            this.colAddress4,
            this.colAddressCode,
            this.colTelCellNumber,
            this.colVATNumber,
            this.colEmailAddress,
            this.colAgeing01,
            this.colAgeing02,
            this.colAgeing03,
            this.colAgeing04,
            this.colAgeing05});
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.Column = this.colIsMaster;
            gridFormatRule1.Name = "Master";
            formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            formatConditionRuleValue1.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            formatConditionRuleValue1.Appearance.ForeColor = System.Drawing.Color.Black;
            formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue1.Appearance.Options.UseForeColor = true;
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue1.Value1 = true;
            gridFormatRule1.Rule = formatConditionRuleValue1;
            gridFormatRule2.ApplyToRow = true;
            gridFormatRule2.Column = this.colMergeWith;
            gridFormatRule2.Name = "Merge";
            formatConditionRuleValue2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            formatConditionRuleValue2.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            formatConditionRuleValue2.Appearance.ForeColor = System.Drawing.Color.Black;
            formatConditionRuleValue2.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue2.Appearance.Options.UseForeColor = true;
            formatConditionRuleValue2.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue2.Value1 = true;
            gridFormatRule2.Rule = formatConditionRuleValue2;
            gridFormatRule3.Column = this.colTelCellNumber;
            gridFormatRule3.ColumnApplyTo = this.colTelCellNumber;
            gridFormatRule3.Name = "Cell";
            formatConditionRuleUniqueDuplicate1.Appearance.BackColor = System.Drawing.Color.Salmon;
            formatConditionRuleUniqueDuplicate1.Appearance.ForeColor = System.Drawing.Color.Black;
            formatConditionRuleUniqueDuplicate1.Appearance.Options.UseBackColor = true;
            formatConditionRuleUniqueDuplicate1.Appearance.Options.UseForeColor = true;
            formatConditionRuleUniqueDuplicate1.FormatType = DevExpress.XtraEditors.FormatConditionUniqueDuplicateType.Duplicate;
            gridFormatRule3.Rule = formatConditionRuleUniqueDuplicate1;
            gridFormatRule4.Column = this.colVATNumber;
            gridFormatRule4.ColumnApplyTo = this.colVATNumber;
            gridFormatRule4.Name = "ID";
            formatConditionRuleUniqueDuplicate2.Appearance.BackColor = System.Drawing.Color.Salmon;
            formatConditionRuleUniqueDuplicate2.Appearance.ForeColor = System.Drawing.Color.Black;
            formatConditionRuleUniqueDuplicate2.Appearance.Options.UseBackColor = true;
            formatConditionRuleUniqueDuplicate2.Appearance.Options.UseForeColor = true;
            formatConditionRuleUniqueDuplicate2.FormatType = DevExpress.XtraEditors.FormatConditionUniqueDuplicateType.Duplicate;
            gridFormatRule4.Rule = formatConditionRuleUniqueDuplicate2;
            gridFormatRule5.Column = this.colEmailAddress;
            gridFormatRule5.ColumnApplyTo = this.colEmailAddress;
            gridFormatRule5.Name = "email";
            formatConditionRuleUniqueDuplicate3.Appearance.BackColor = System.Drawing.Color.Salmon;
            formatConditionRuleUniqueDuplicate3.Appearance.ForeColor = System.Drawing.Color.Black;
            formatConditionRuleUniqueDuplicate3.Appearance.Options.UseBackColor = true;
            formatConditionRuleUniqueDuplicate3.Appearance.Options.UseForeColor = true;
            formatConditionRuleUniqueDuplicate3.FormatType = DevExpress.XtraEditors.FormatConditionUniqueDuplicateType.Duplicate;
            gridFormatRule5.Rule = formatConditionRuleUniqueDuplicate3;
            this.gvDetail.FormatRules.Add(gridFormatRule1);
            this.gvDetail.FormatRules.Add(gridFormatRule2);
            this.gvDetail.FormatRules.Add(gridFormatRule3);
            this.gvDetail.FormatRules.Add(gridFormatRule4);
            this.gvDetail.FormatRules.Add(gridFormatRule5);
            this.gvDetail.GridControl = this.gridControl1;
            this.gvDetail.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsSelection.MultiSelect = true;
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.EnableAppearanceEvenRow = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvDetail_RowClick);
            this.gvDetail.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvDetail_RowCellClick);
            this.gvDetail.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvDetail_FocusedRowChanged);
            this.gvDetail.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvDetail_CellValueChanged);
            // 
            // colSupplierNumber
            // 
            this.colSupplierNumber.Caption = "Supp #";
            this.colSupplierNumber.ColumnEdit = this.bbtnSupp;
            this.colSupplierNumber.FieldName = "SupplierNumber";
            this.colSupplierNumber.Name = "colSupplierNumber";
            this.colSupplierNumber.OptionsColumn.AllowSize = false;
            this.colSupplierNumber.OptionsColumn.FixedWidth = true;
            this.colSupplierNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colSupplierNumber.Visible = true;
            this.colSupplierNumber.VisibleIndex = 2;
            this.colSupplierNumber.Width = 79;
            // 
            // bbtnSupp
            // 
            this.bbtnSupp.AutoHeight = false;
            this.bbtnSupp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.bbtnSupp.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnSupp.Name = "bbtnSupp";
            this.bbtnSupp.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnCust_ButtonClick);
            // 
            // colAddress1
            // 
            this.colAddress1.FieldName = "Address1";
            this.colAddress1.Name = "colAddress1";
            this.colAddress1.OptionsColumn.FixedWidth = true;
            this.colAddress1.Visible = true;
            this.colAddress1.VisibleIndex = 4;
            this.colAddress1.Width = 101;
            // 
            // colAddress2
            // 
            this.colAddress2.FieldName = "Address2";
            this.colAddress2.Name = "colAddress2";
            this.colAddress2.OptionsColumn.FixedWidth = true;
            this.colAddress2.Visible = true;
            this.colAddress2.VisibleIndex = 5;
            this.colAddress2.Width = 99;
            // 
            // colAddress3
            // 
            this.colAddress3.FieldName = "Address3";
            this.colAddress3.Name = "colAddress3";
            this.colAddress3.OptionsColumn.FixedWidth = true;
            this.colAddress3.Visible = true;
            this.colAddress3.VisibleIndex = 6;
            this.colAddress3.Width = 98;
            // 
            // colAddress4
            // 
            this.colAddress4.FieldName = "Address4";
            this.colAddress4.Name = "colAddress4";
            this.colAddress4.OptionsColumn.FixedWidth = true;
            this.colAddress4.Visible = true;
            this.colAddress4.VisibleIndex = 7;
            this.colAddress4.Width = 100;
            // 
            // colAddressCode
            // 
            this.colAddressCode.Caption = "Code";
            this.colAddressCode.FieldName = "AddressCode";
            this.colAddressCode.Name = "colAddressCode";
            this.colAddressCode.OptionsColumn.FixedWidth = true;
            this.colAddressCode.Visible = true;
            this.colAddressCode.VisibleIndex = 8;
            this.colAddressCode.Width = 50;
            // 
            // colAgeing01
            // 
            this.colAgeing01.DisplayFormat.FormatString = "{0:N2}";
            this.colAgeing01.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAgeing01.FieldName = "Ageing01";
            this.colAgeing01.Name = "colAgeing01";
            this.colAgeing01.OptionsColumn.AllowEdit = false;
            this.colAgeing01.OptionsColumn.AllowSize = false;
            this.colAgeing01.OptionsColumn.FixedWidth = true;
            this.colAgeing01.OptionsColumn.ReadOnly = true;
            this.colAgeing01.Visible = true;
            this.colAgeing01.VisibleIndex = 12;
            this.colAgeing01.Width = 70;
            // 
            // colAgeing02
            // 
            this.colAgeing02.DisplayFormat.FormatString = "{0:N2}";
            this.colAgeing02.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAgeing02.FieldName = "Ageing02";
            this.colAgeing02.Name = "colAgeing02";
            this.colAgeing02.OptionsColumn.FixedWidth = true;
            this.colAgeing02.Visible = true;
            this.colAgeing02.VisibleIndex = 13;
            this.colAgeing02.Width = 70;
            // 
            // colAgeing03
            // 
            this.colAgeing03.DisplayFormat.FormatString = "{0:N2}";
            this.colAgeing03.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAgeing03.FieldName = "Ageing03";
            this.colAgeing03.Name = "colAgeing03";
            this.colAgeing03.OptionsColumn.FixedWidth = true;
            this.colAgeing03.Visible = true;
            this.colAgeing03.VisibleIndex = 14;
            this.colAgeing03.Width = 70;
            // 
            // colAgeing04
            // 
            this.colAgeing04.DisplayFormat.FormatString = "{0:N2}";
            this.colAgeing04.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAgeing04.FieldName = "Ageing04";
            this.colAgeing04.Name = "colAgeing04";
            this.colAgeing04.OptionsColumn.FixedWidth = true;
            this.colAgeing04.Visible = true;
            this.colAgeing04.VisibleIndex = 15;
            this.colAgeing04.Width = 70;
            // 
            // colAgeing05
            // 
            this.colAgeing05.DisplayFormat.FormatString = "{0:N2}";
            this.colAgeing05.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAgeing05.FieldName = "Ageing05";
            this.colAgeing05.Name = "colAgeing05";
            this.colAgeing05.OptionsColumn.FixedWidth = true;
            this.colAgeing05.Visible = true;
            this.colAgeing05.VisibleIndex = 16;
            this.colAgeing05.Width = 70;
            // 
            // reCheckMaster
            // 
            this.reCheckMaster.AutoHeight = false;
            this.reCheckMaster.Name = "reCheckMaster";
            // 
            // reCheckMerge
            // 
            this.reCheckMerge.AutoHeight = false;
            this.reCheckMerge.Name = "reCheckMerge";
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "London Liquid Sky";
            // 
            // frmViewSuppDuplicates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(973, 406);
            this.ControlBox = false;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmViewSuppDuplicates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Supplier Duplicates";
            this.Load += new System.EventHandler(this.frmViewSuppDuplicates_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSuppMergDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnSupp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reCheckMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reCheckMerge)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        public DevExpress.XtraEditors.SimpleButton btnCloseCustForm;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private System.Windows.Forms.BindingSource bsSuppMergDetail;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierName;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress1;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress2;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress3;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress4;
        private DevExpress.XtraGrid.Columns.GridColumn colAddressCode;
        private DevExpress.XtraGrid.Columns.GridColumn colTelCellNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colEmailAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colAgeing01;
        private DevExpress.XtraGrid.Columns.GridColumn colAgeing02;
        private DevExpress.XtraGrid.Columns.GridColumn colAgeing03;
        private DevExpress.XtraGrid.Columns.GridColumn colAgeing04;
        private DevExpress.XtraGrid.Columns.GridColumn colAgeing05;
        private RepositoryItemCheckEdit reCheckMaster;
        private RepositoryItemCheckEdit reCheckMerge;
        private DevExpress.XtraGrid.Columns.GridColumn colIsMaster;
        private DevExpress.XtraGrid.Columns.GridColumn colMergeWith;
        private DevExpress.XtraGrid.Columns.GridColumn colVATNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnSupp;
        private DevExpress.XtraEditors.SimpleButton btnMerge;
    }
}
