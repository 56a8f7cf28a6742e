namespace MiraLin.GeneralUI
{
    partial class frmUserRightsGroups
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserRightsGroups));
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.grpGroups = new DevExpress.XtraEditors.GroupControl();
            this.gcGroups = new DevExpress.XtraGrid.GridControl();
            this.gvGroups = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMembers = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlHeader = new DevExpress.XtraEditors.PanelControl();
            this.spnPOMaxValue = new DevExpress.XtraEditors.SpinEdit();
            this.lblPOMaxValue = new DevExpress.XtraEditors.LabelControl();
            this.spnInvoiceMax = new DevExpress.XtraEditors.SpinEdit();
            this.lblInvoiceMax = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtGroupName = new DevExpress.XtraEditors.TextEdit();
            this.lblGroupName = new DevExpress.XtraEditors.LabelControl();
            this.tabGroup = new DevExpress.XtraTab.XtraTabControl();
            this.tpRights = new DevExpress.XtraTab.XtraTabPage();
            this.gcRights = new DevExpress.XtraGrid.GridControl();
            this.gvRights = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRightCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRightCaption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRightAllowed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlRightsTools = new DevExpress.XtraEditors.PanelControl();
            this.btnUntickAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnTickAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnUntickCategory = new DevExpress.XtraEditors.SimpleButton();
            this.btnTickCategory = new DevExpress.XtraEditors.SimpleButton();
            this.tpMembers = new DevExpress.XtraTab.XtraTabPage();
            this.clbMembers = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.pnlMembersHint = new DevExpress.XtraEditors.PanelControl();
            this.lblMembersHint = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpGroups)).BeginInit();
            this.grpGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnPOMaxValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnInvoiceMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabGroup)).BeginInit();
            this.tabGroup.SuspendLayout();
            this.tpRights.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcRights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRightsTools)).BeginInit();
            this.pnlRightsTools.SuspendLayout();
            this.tpMembers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clbMembers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMembersHint)).BeginInit();
            this.pnlMembersHint.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCopy);
            this.pnlButtons.Controls.Add(this.btnNew);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Controls.Add(this.btnDelete);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 650);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(1100, 30);
            this.pnlButtons.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageOptions.Image")));
            this.btnClose.Location = new System.Drawing.Point(2, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 26);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageOptions.Image")));
            this.btnDelete.Location = new System.Drawing.Point(918, 2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 26);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.Location = new System.Drawing.Point(1008, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 26);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCopy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.ImageOptions.Image")));
            this.btnCopy.Location = new System.Drawing.Point(738, 2);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(90, 26);
            this.btnCopy.TabIndex = 1;
            this.btnCopy.Text = "Copy Group";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnNew
            // 
            this.btnNew.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnNew.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.ImageOptions.Image")));
            this.btnNew.Location = new System.Drawing.Point(828, 2);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(90, 26);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "New Group";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // grpGroups
            // 
            this.grpGroups.Controls.Add(this.gcGroups);
            this.grpGroups.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpGroups.Location = new System.Drawing.Point(0, 0);
            this.grpGroups.Name = "grpGroups";
            this.grpGroups.Size = new System.Drawing.Size(340, 650);
            this.grpGroups.TabIndex = 0;
            this.grpGroups.Text = "Rights groups";
            // 
            // gcGroups
            // 
            this.gcGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcGroups.Location = new System.Drawing.Point(2, 23);
            this.gcGroups.MainView = this.gvGroups;
            this.gcGroups.Name = "gcGroups";
            this.gcGroups.Size = new System.Drawing.Size(336, 625);
            this.gcGroups.TabIndex = 0;
            this.gcGroups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGroups});
            // 
            // gvGroups
            // 
            this.gvGroups.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGroupName,
            this.colMembers});
            this.gvGroups.GridControl = this.gcGroups;
            this.gvGroups.Name = "gvGroups";
            this.gvGroups.OptionsBehavior.Editable = false;
            this.gvGroups.OptionsFind.AlwaysVisible = true;
            this.gvGroups.OptionsView.ShowGroupPanel = false;
            this.gvGroups.OptionsView.ShowIndicator = false;
            this.gvGroups.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvGroups_FocusedRowChanged);
            // 
            // colGroupName
            // 
            this.colGroupName.Caption = "Group";
            this.colGroupName.FieldName = "GroupName";
            this.colGroupName.Name = "colGroupName";
            this.colGroupName.Visible = true;
            this.colGroupName.VisibleIndex = 0;
            this.colGroupName.Width = 240;
            // 
            // colMembers
            // 
            this.colMembers.Caption = "Members";
            this.colMembers.FieldName = "Members";
            this.colMembers.Name = "colMembers";
            this.colMembers.Visible = true;
            this.colMembers.VisibleIndex = 1;
            this.colMembers.Width = 70;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.spnPOMaxValue);
            this.pnlHeader.Controls.Add(this.lblPOMaxValue);
            this.pnlHeader.Controls.Add(this.spnInvoiceMax);
            this.pnlHeader.Controls.Add(this.lblInvoiceMax);
            this.pnlHeader.Controls.Add(this.txtDescription);
            this.pnlHeader.Controls.Add(this.lblDescription);
            this.pnlHeader.Controls.Add(this.txtGroupName);
            this.pnlHeader.Controls.Add(this.lblGroupName);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(340, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(760, 100);
            this.pnlHeader.TabIndex = 1;
            // 
            // spnPOMaxValue
            // 
            this.spnPOMaxValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnPOMaxValue.Location = new System.Drawing.Point(480, 69);
            this.spnPOMaxValue.Name = "spnPOMaxValue";
            this.spnPOMaxValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnPOMaxValue.Properties.IsFloatValue = false;
            this.spnPOMaxValue.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.spnPOMaxValue.Size = new System.Drawing.Size(130, 20);
            this.spnPOMaxValue.TabIndex = 3;
            // 
            // lblPOMaxValue
            // 
            this.lblPOMaxValue.Location = new System.Drawing.Point(300, 72);
            this.lblPOMaxValue.Name = "lblPOMaxValue";
            this.lblPOMaxValue.Size = new System.Drawing.Size(153, 13);
            this.lblPOMaxValue.TabIndex = 0;
            this.lblPOMaxValue.Text = "Maximum purchase order value:";
            // 
            // spnInvoiceMax
            // 
            this.spnInvoiceMax.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnInvoiceMax.Location = new System.Drawing.Point(140, 69);
            this.spnInvoiceMax.Name = "spnInvoiceMax";
            this.spnInvoiceMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnInvoiceMax.Properties.IsFloatValue = false;
            this.spnInvoiceMax.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spnInvoiceMax.Size = new System.Drawing.Size(100, 20);
            this.spnInvoiceMax.TabIndex = 2;
            // 
            // lblInvoiceMax
            // 
            this.lblInvoiceMax.Location = new System.Drawing.Point(16, 72);
            this.lblInvoiceMax.Name = "lblInvoiceMax";
            this.lblInvoiceMax.Size = new System.Drawing.Size(105, 13);
            this.lblInvoiceMax.TabIndex = 0;
            this.lblInvoiceMax.Text = "Maximum discount %:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(140, 41);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.MaxLength = 255;
            this.txtDescription.Size = new System.Drawing.Size(600, 20);
            this.txtDescription.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(16, 44);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description:";
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new System.Drawing.Point(140, 13);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Properties.MaxLength = 100;
            this.txtGroupName.Size = new System.Drawing.Size(300, 20);
            this.txtGroupName.TabIndex = 0;
            // 
            // lblGroupName
            // 
            this.lblGroupName.Location = new System.Drawing.Point(16, 16);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(62, 13);
            this.lblGroupName.TabIndex = 0;
            this.lblGroupName.Text = "Group name:";
            // 
            // tabGroup
            // 
            this.tabGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabGroup.Location = new System.Drawing.Point(340, 100);
            this.tabGroup.Name = "tabGroup";
            this.tabGroup.SelectedTabPage = this.tpRights;
            this.tabGroup.Size = new System.Drawing.Size(760, 550);
            this.tabGroup.TabIndex = 2;
            this.tabGroup.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpRights,
            this.tpMembers});
            // 
            // tpRights
            // 
            this.tpRights.Controls.Add(this.gcRights);
            this.tpRights.Controls.Add(this.pnlRightsTools);
            this.tpRights.Name = "tpRights";
            this.tpRights.Size = new System.Drawing.Size(758, 525);
            this.tpRights.Text = "Rights";
            // 
            // gcRights
            // 
            this.gcRights.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcRights.Location = new System.Drawing.Point(0, 38);
            this.gcRights.MainView = this.gvRights;
            this.gcRights.Name = "gcRights";
            this.gcRights.Size = new System.Drawing.Size(758, 487);
            this.gcRights.TabIndex = 1;
            this.gcRights.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRights});
            // 
            // gvRights
            // 
            this.gvRights.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRightCategory,
            this.colRightCaption,
            this.colRightAllowed});
            this.gvRights.GridControl = this.gcRights;
            this.gvRights.GroupCount = 1;
            this.gvRights.Name = "gvRights";
            this.gvRights.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvRights.OptionsView.ShowGroupPanel = false;
            this.gvRights.OptionsView.ShowIndicator = false;
            this.gvRights.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colRightCategory, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvRights.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvRights_CellValueChanged);
            // 
            // colRightCategory
            // 
            this.colRightCategory.Caption = "Category";
            this.colRightCategory.FieldName = "Category";
            this.colRightCategory.Name = "colRightCategory";
            this.colRightCategory.OptionsColumn.AllowEdit = false;
            this.colRightCategory.Visible = true;
            this.colRightCategory.VisibleIndex = 0;
            // 
            // colRightCaption
            // 
            this.colRightCaption.Caption = "Right";
            this.colRightCaption.FieldName = "Caption";
            this.colRightCaption.Name = "colRightCaption";
            this.colRightCaption.OptionsColumn.AllowEdit = false;
            this.colRightCaption.Visible = true;
            this.colRightCaption.VisibleIndex = 0;
            this.colRightCaption.Width = 450;
            // 
            // colRightAllowed
            // 
            this.colRightAllowed.Caption = "Allowed";
            this.colRightAllowed.FieldName = "Allowed";
            this.colRightAllowed.Name = "colRightAllowed";
            this.colRightAllowed.Visible = true;
            this.colRightAllowed.VisibleIndex = 1;
            this.colRightAllowed.Width = 80;
            // 
            // pnlRightsTools
            // 
            this.pnlRightsTools.Controls.Add(this.btnUntickAll);
            this.pnlRightsTools.Controls.Add(this.btnTickAll);
            this.pnlRightsTools.Controls.Add(this.btnUntickCategory);
            this.pnlRightsTools.Controls.Add(this.btnTickCategory);
            this.pnlRightsTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRightsTools.Location = new System.Drawing.Point(0, 0);
            this.pnlRightsTools.Name = "pnlRightsTools";
            this.pnlRightsTools.Size = new System.Drawing.Size(758, 38);
            this.pnlRightsTools.TabIndex = 0;
            // 
            // btnUntickAll
            // 
            this.btnUntickAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUntickAll.ImageOptions.Image")));
            this.btnUntickAll.Location = new System.Drawing.Point(440, 6);
            this.btnUntickAll.Name = "btnUntickAll";
            this.btnUntickAll.Size = new System.Drawing.Size(100, 26);
            this.btnUntickAll.TabIndex = 3;
            this.btnUntickAll.Text = "Untick All";
            this.btnUntickAll.Click += new System.EventHandler(this.btnUntickAll_Click);
            // 
            // btnTickAll
            // 
            this.btnTickAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnTickAll.ImageOptions.Image")));
            this.btnTickAll.Location = new System.Drawing.Point(334, 6);
            this.btnTickAll.Name = "btnTickAll";
            this.btnTickAll.Size = new System.Drawing.Size(100, 26);
            this.btnTickAll.TabIndex = 2;
            this.btnTickAll.Text = "Tick All";
            this.btnTickAll.Click += new System.EventHandler(this.btnTickAll_Click);
            // 
            // btnUntickCategory
            // 
            this.btnUntickCategory.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUntickCategory.ImageOptions.Image")));
            this.btnUntickCategory.Location = new System.Drawing.Point(168, 6);
            this.btnUntickCategory.Name = "btnUntickCategory";
            this.btnUntickCategory.Size = new System.Drawing.Size(150, 26);
            this.btnUntickCategory.TabIndex = 1;
            this.btnUntickCategory.Text = "Untick This Category";
            this.btnUntickCategory.Click += new System.EventHandler(this.btnUntickCategory_Click);
            // 
            // btnTickCategory
            // 
            this.btnTickCategory.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnTickCategory.ImageOptions.Image")));
            this.btnTickCategory.Location = new System.Drawing.Point(8, 6);
            this.btnTickCategory.Name = "btnTickCategory";
            this.btnTickCategory.Size = new System.Drawing.Size(150, 26);
            this.btnTickCategory.TabIndex = 0;
            this.btnTickCategory.Text = "Tick This Category";
            this.btnTickCategory.Click += new System.EventHandler(this.btnTickCategory_Click);
            // 
            // tpMembers
            // 
            this.tpMembers.Controls.Add(this.clbMembers);
            this.tpMembers.Controls.Add(this.pnlMembersHint);
            this.tpMembers.Name = "tpMembers";
            this.tpMembers.Size = new System.Drawing.Size(758, 525);
            this.tpMembers.Text = "Members";
            // 
            // clbMembers
            // 
            this.clbMembers.CheckOnClick = true;
            this.clbMembers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbMembers.Location = new System.Drawing.Point(0, 34);
            this.clbMembers.MultiColumn = true;
            this.clbMembers.Name = "clbMembers";
            this.clbMembers.Size = new System.Drawing.Size(758, 491);
            this.clbMembers.TabIndex = 1;
            this.clbMembers.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.clbMembers_ItemCheck);
            // 
            // pnlMembersHint
            // 
            this.pnlMembersHint.Controls.Add(this.lblMembersHint);
            this.pnlMembersHint.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMembersHint.Location = new System.Drawing.Point(0, 0);
            this.pnlMembersHint.Name = "pnlMembersHint";
            this.pnlMembersHint.Size = new System.Drawing.Size(758, 34);
            this.pnlMembersHint.TabIndex = 0;
            // 
            // lblMembersHint
            // 
            this.lblMembersHint.Location = new System.Drawing.Point(8, 10);
            this.lblMembersHint.Name = "lblMembersHint";
            this.lblMembersHint.Size = new System.Drawing.Size(484, 13);
            this.lblMembersHint.TabIndex = 0;
            this.lblMembersHint.Text = "Tick the users in this group. A user can be in several groups and gets every right any of them allows.";
            // 
            // frmUserRightsGroups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1100, 680);
            this.Controls.Add(this.tabGroup);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.grpGroups);
            this.Controls.Add(this.pnlButtons);
            this.MinimumSize = new System.Drawing.Size(1000, 600);
            this.Name = "frmUserRightsGroups";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "User Rights Groups";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUserRightsGroups_FormClosing);
            this.Load += new System.EventHandler(this.frmUserRightsGroups_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpGroups)).EndInit();
            this.grpGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnPOMaxValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnInvoiceMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabGroup)).EndInit();
            this.tabGroup.ResumeLayout(false);
            this.tpRights.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcRights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRightsTools)).EndInit();
            this.pnlRightsTools.ResumeLayout(false);
            this.tpMembers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clbMembers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMembersHint)).EndInit();
            this.pnlMembersHint.ResumeLayout(false);
            this.pnlMembersHint.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCopy;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.GroupControl grpGroups;
        private DevExpress.XtraGrid.GridControl gcGroups;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGroups;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName;
        private DevExpress.XtraGrid.Columns.GridColumn colMembers;
        private DevExpress.XtraEditors.PanelControl pnlHeader;
        private DevExpress.XtraEditors.SpinEdit spnPOMaxValue;
        private DevExpress.XtraEditors.LabelControl lblPOMaxValue;
        private DevExpress.XtraEditors.SpinEdit spnInvoiceMax;
        private DevExpress.XtraEditors.LabelControl lblInvoiceMax;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.TextEdit txtGroupName;
        private DevExpress.XtraEditors.LabelControl lblGroupName;
        private DevExpress.XtraTab.XtraTabControl tabGroup;
        private DevExpress.XtraTab.XtraTabPage tpRights;
        private DevExpress.XtraGrid.GridControl gcRights;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRights;
        private DevExpress.XtraGrid.Columns.GridColumn colRightCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colRightCaption;
        private DevExpress.XtraGrid.Columns.GridColumn colRightAllowed;
        private DevExpress.XtraEditors.PanelControl pnlRightsTools;
        private DevExpress.XtraEditors.SimpleButton btnUntickAll;
        private DevExpress.XtraEditors.SimpleButton btnTickAll;
        private DevExpress.XtraEditors.SimpleButton btnUntickCategory;
        private DevExpress.XtraEditors.SimpleButton btnTickCategory;
        private DevExpress.XtraTab.XtraTabPage tpMembers;
        private DevExpress.XtraEditors.CheckedListBoxControl clbMembers;
        private DevExpress.XtraEditors.PanelControl pnlMembersHint;
        private DevExpress.XtraEditors.LabelControl lblMembersHint;
    }
}
