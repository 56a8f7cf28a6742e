namespace MiraLin
{
    partial class frmCleanupCustomers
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCleanupCustomers));
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnCleanupCustomers = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.bgwLoadC = new System.ComponentModel.BackgroundWorker();
            this.bsCustList = new System.Windows.Forms.BindingSource(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnLoadCustList = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gvCustList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCustID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInitial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTelCellNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdCoNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsWholesale = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsInternational = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pgpLoading = new DevExpress.XtraWaitForm.ProgressPanel();
            this.bgwGetCustToCleanup = new System.ComponentModel.BackgroundWorker();
            this.bgwCleanupCustomers = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustList)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnCleanupCustomers);
            this.panelControl2.Controls.Add(this.btnClose);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 419);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.panelControl2.Size = new System.Drawing.Size(709, 26);
            this.panelControl2.TabIndex = 2;
            // 
            // btnCleanupCustomers
            // 
            this.btnCleanupCustomers.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCleanupCustomers.Image = ((System.Drawing.Image)(resources.GetObject("btnCleanupCustomers.Image")));
            this.btnCleanupCustomers.Location = new System.Drawing.Point(574, 2);
            this.btnCleanupCustomers.Name = "btnCleanupCustomers";
            this.btnCleanupCustomers.Size = new System.Drawing.Size(132, 22);
            this.btnCleanupCustomers.TabIndex = 25;
            this.btnCleanupCustomers.Text = "Cleanup Customers";
            this.btnCleanupCustomers.Visible = false;
            this.btnCleanupCustomers.Click += new System.EventHandler(this.btnCleanupCustomers_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(3, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(59, 22);
            this.btnClose.TabIndex = 24;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // bgwLoadC
            // 
            this.bgwLoadC.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadC_DoWork);
            this.bgwLoadC.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadC_RunWorkerCompleted);
            // 
            // bsCustList
            // 
            this.bsCustList.DataSource = typeof(MiraLin.Classes.LookupLists.CustList);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnLoadCustList);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(709, 25);
            this.panelControl1.TabIndex = 3;
            // 
            // btnLoadCustList
            // 
            this.btnLoadCustList.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLoadCustList.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadCustList.Image")));
            this.btnLoadCustList.Location = new System.Drawing.Point(2, 2);
            this.btnLoadCustList.Name = "btnLoadCustList";
            this.btnLoadCustList.Size = new System.Drawing.Size(132, 21);
            this.btnLoadCustList.TabIndex = 0;
            this.btnLoadCustList.Text = "Get Customer List";
            this.btnLoadCustList.Click += new System.EventHandler(this.btnLoadCustList_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsCustList;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 25);
            this.gridControl1.MainView = this.gvCustList;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(709, 394);
            this.gridControl1.TabIndex = 4;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCustList});
            // 
            // gvCustList
            // 
            this.gvCustList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCustID,
            this.colCustomerNumber,
            this.colCustomerName,
            this.colCustomerFirstName,
            this.colInitial,
            this.colTelCellNumber,
            this.colIdCoNo,
            this.colIsWholesale,
            this.colIsActive,
            this.colIsInternational});
            this.gvCustList.GridControl = this.gridControl1;
            this.gvCustList.Name = "gvCustList";
            this.gvCustList.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvCustList.OptionsSelection.MultiSelect = true;
            this.gvCustList.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvCustList.OptionsView.EnableAppearanceEvenRow = true;
            this.gvCustList.OptionsView.ShowGroupPanel = false;
            // 
            // colCustID
            // 
            this.colCustID.FieldName = "CustID";
            this.colCustID.Name = "colCustID";
            // 
            // colCustomerNumber
            // 
            this.colCustomerNumber.FieldName = "CustomerNumber";
            this.colCustomerNumber.Name = "colCustomerNumber";
            this.colCustomerNumber.Visible = true;
            this.colCustomerNumber.VisibleIndex = 1;
            // 
            // colCustomerName
            // 
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 2;
            // 
            // colCustomerFirstName
            // 
            this.colCustomerFirstName.FieldName = "CustomerFirstName";
            this.colCustomerFirstName.Name = "colCustomerFirstName";
            this.colCustomerFirstName.Visible = true;
            this.colCustomerFirstName.VisibleIndex = 3;
            // 
            // colInitial
            // 
            this.colInitial.FieldName = "Initial";
            this.colInitial.Name = "colInitial";
            this.colInitial.Visible = true;
            this.colInitial.VisibleIndex = 4;
            // 
            // colTelCellNumber
            // 
            this.colTelCellNumber.FieldName = "TelCellNumber";
            this.colTelCellNumber.Name = "colTelCellNumber";
            this.colTelCellNumber.Visible = true;
            this.colTelCellNumber.VisibleIndex = 5;
            // 
            // colIdCoNo
            // 
            this.colIdCoNo.FieldName = "IdCoNo";
            this.colIdCoNo.Name = "colIdCoNo";
            this.colIdCoNo.Visible = true;
            this.colIdCoNo.VisibleIndex = 6;
            // 
            // colIsWholesale
            // 
            this.colIsWholesale.FieldName = "IsWholesale";
            this.colIsWholesale.Name = "colIsWholesale";
            this.colIsWholesale.Visible = true;
            this.colIsWholesale.VisibleIndex = 7;
            // 
            // colIsActive
            // 
            this.colIsActive.FieldName = "IsActive";
            this.colIsActive.Name = "colIsActive";
            this.colIsActive.Visible = true;
            this.colIsActive.VisibleIndex = 8;
            // 
            // colIsInternational
            // 
            this.colIsInternational.FieldName = "IsInternational";
            this.colIsInternational.Name = "colIsInternational";
            this.colIsInternational.Visible = true;
            this.colIsInternational.VisibleIndex = 9;
            // 
            // pgpLoading
            // 
            this.pgpLoading.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpLoading.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pgpLoading.Appearance.Options.UseBackColor = true;
            this.pgpLoading.Appearance.Options.UseFont = true;
            this.pgpLoading.AppearanceCaption.BackColor = System.Drawing.Color.Transparent;
            this.pgpLoading.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.pgpLoading.AppearanceCaption.Options.UseBackColor = true;
            this.pgpLoading.AppearanceCaption.Options.UseFont = true;
            this.pgpLoading.AppearanceDescription.BackColor = System.Drawing.Color.Transparent;
            this.pgpLoading.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgpLoading.AppearanceDescription.Options.UseBackColor = true;
            this.pgpLoading.AppearanceDescription.Options.UseFont = true;
            this.pgpLoading.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pgpLoading.Description = "Loading Customer List ...";
            this.pgpLoading.Dock = System.Windows.Forms.DockStyle.Top;
            this.pgpLoading.Location = new System.Drawing.Point(0, 25);
            this.pgpLoading.Name = "pgpLoading";
            this.pgpLoading.Size = new System.Drawing.Size(709, 33);
            this.pgpLoading.TabIndex = 38;
            this.pgpLoading.Text = "progressPanel2";
            this.pgpLoading.Visible = false;
            // 
            // bgwGetCustToCleanup
            // 
            this.bgwGetCustToCleanup.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwGetCustToCleanup_DoWork);
            this.bgwGetCustToCleanup.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwGetCustToCleanup_RunWorkerCompleted);
            // 
            // bgwCleanupCustomers
            // 
            this.bgwCleanupCustomers.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwCleanupCustomers_DoWork);
            this.bgwCleanupCustomers.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwCleanupCustomers_RunWorkerCompleted);
            // 
            // frmCleanupCustomers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 445);
            this.Controls.Add(this.pgpLoading);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmCleanupCustomers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cleanup Customers";
            this.Load += new System.EventHandler(this.frmCleanupCustomers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsCustList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.ComponentModel.BackgroundWorker bgwLoadC;
        private System.Windows.Forms.BindingSource bsCustList;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnLoadCustList;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCustList;
        private DevExpress.XtraGrid.Columns.GridColumn colCustID;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colInitial;
        private DevExpress.XtraGrid.Columns.GridColumn colTelCellNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colIdCoNo;
        private DevExpress.XtraGrid.Columns.GridColumn colIsWholesale;
        private DevExpress.XtraGrid.Columns.GridColumn colIsActive;
        private DevExpress.XtraGrid.Columns.GridColumn colIsInternational;
        private DevExpress.XtraWaitForm.ProgressPanel pgpLoading;
        private System.ComponentModel.BackgroundWorker bgwGetCustToCleanup;
        private DevExpress.XtraEditors.SimpleButton btnCleanupCustomers;
        private System.ComponentModel.BackgroundWorker bgwCleanupCustomers;
    }
}
