namespace MiraLin
{
    partial class frmInventoryCodeMaint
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInventoryCodeMaint));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pgpUpdateLookUps = new DevExpress.XtraWaitForm.ProgressPanel();
            this.btnRefreshLookup = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefreshList = new DevExpress.XtraEditors.SimpleButton();
            this.btncc = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.pnlFilters = new DevExpress.XtraEditors.GroupControl();
            this.lstCodes = new DevExpress.XtraEditors.ListBoxControl();
            this.bsGTB = new System.Windows.Forms.BindingSource(this.components);
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.lueSearch = new DevExpress.XtraEditors.LookUpEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.rGroupFilter = new DevExpress.XtraEditors.RadioGroup();
            this.pnlControls = new DevExpress.XtraEditors.PanelControl();
            this.bgwRefreshLookUps = new System.ComponentModel.BackgroundWorker();
            this.btnPrintGTList = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFilters)).BeginInit();
            this.pnlFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rGroupFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlControls)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnPrintGTList);
            this.panelControl1.Controls.Add(this.pgpUpdateLookUps);
            this.panelControl1.Controls.Add(this.btnRefreshLookup);
            this.panelControl1.Controls.Add(this.simpleButton3);
            this.panelControl1.Controls.Add(this.btnRefreshList);
            this.panelControl1.Controls.Add(this.btncc);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 627);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl1.Size = new System.Drawing.Size(1260, 26);
            this.panelControl1.TabIndex = 0;
            // 
            // pgpUpdateLookUps
            // 
            this.pgpUpdateLookUps.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpUpdateLookUps.Appearance.Options.UseBackColor = true;
            this.pgpUpdateLookUps.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.pgpUpdateLookUps.AppearanceCaption.Options.UseFont = true;
            this.pgpUpdateLookUps.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.pgpUpdateLookUps.AppearanceDescription.Options.UseFont = true;
            this.pgpUpdateLookUps.AutoHeight = true;
            this.pgpUpdateLookUps.AutoWidth = true;
            this.pgpUpdateLookUps.Description = "Processing ...";
            this.pgpUpdateLookUps.Dock = System.Windows.Forms.DockStyle.Right;
            this.pgpUpdateLookUps.Location = new System.Drawing.Point(1023, 3);
            this.pgpUpdateLookUps.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pgpUpdateLookUps.Name = "pgpUpdateLookUps";
            this.pgpUpdateLookUps.ShowCaption = false;
            this.pgpUpdateLookUps.Size = new System.Drawing.Size(115, 20);
            this.pgpUpdateLookUps.TabIndex = 4;
            this.pgpUpdateLookUps.Text = "progressPanel1";
            this.pgpUpdateLookUps.Visible = false;
            // 
            // btnRefreshLookup
            // 
            this.btnRefreshLookup.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRefreshLookup.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshLookup.Image")));
            this.btnRefreshLookup.Location = new System.Drawing.Point(1138, 3);
            this.btnRefreshLookup.Name = "btnRefreshLookup";
            this.btnRefreshLookup.Size = new System.Drawing.Size(119, 20);
            this.btnRefreshLookup.TabIndex = 3;
            this.btnRefreshLookup.Text = "Refresh Lookups";
            this.btnRefreshLookup.Click += new System.EventHandler(this.btnRefreshLookup_Click);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton3.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton3.Image")));
            this.simpleButton3.Location = new System.Drawing.Point(153, 3);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(75, 20);
            this.simpleButton3.TabIndex = 2;
            this.simpleButton3.Text = "Print List";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // btnRefreshList
            // 
            this.btnRefreshList.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRefreshList.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshList.Image")));
            this.btnRefreshList.Location = new System.Drawing.Point(78, 3);
            this.btnRefreshList.Name = "btnRefreshList";
            this.btnRefreshList.Size = new System.Drawing.Size(75, 20);
            this.btnRefreshList.TabIndex = 1;
            this.btnRefreshList.Text = "Refresh";
            this.btnRefreshList.Click += new System.EventHandler(this.btnRefreshList_Click);
            // 
            // btncc
            // 
            this.btncc.Dock = System.Windows.Forms.DockStyle.Left;
            this.btncc.Image = ((System.Drawing.Image)(resources.GetObject("btncc.Image")));
            this.btncc.Location = new System.Drawing.Point(3, 3);
            this.btncc.Name = "btncc";
            this.btncc.Size = new System.Drawing.Size(75, 20);
            this.btncc.TabIndex = 0;
            this.btncc.Text = "Close";
            this.btncc.Click += new System.EventHandler(this.btncc_Click);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.pnlFilters);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.pnlControls);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1260, 627);
            this.splitContainerControl1.SplitterPosition = 283;
            this.splitContainerControl1.TabIndex = 1;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // pnlFilters
            // 
            this.pnlFilters.CaptionImage = ((System.Drawing.Image)(resources.GetObject("pnlFilters.CaptionImage")));
            this.pnlFilters.CaptionImageLocation = DevExpress.Utils.GroupElementLocation.BeforeText;
            this.pnlFilters.Controls.Add(this.lstCodes);
            this.pnlFilters.Controls.Add(this.panelControl3);
            this.pnlFilters.Controls.Add(this.panelControl2);
            this.pnlFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilters.Location = new System.Drawing.Point(0, 0);
            this.pnlFilters.Name = "pnlFilters";
            this.pnlFilters.Size = new System.Drawing.Size(242, 627);
            this.pnlFilters.TabIndex = 0;
            this.pnlFilters.Text = "Inventory Codes List";
            // 
            // lstCodes
            // 
            this.lstCodes.DataSource = this.bsGTB;
            this.lstCodes.DisplayMember = "Groups";
            this.lstCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstCodes.Location = new System.Drawing.Point(2, 75);
            this.lstCodes.Name = "lstCodes";
            this.lstCodes.Size = new System.Drawing.Size(238, 550);
            this.lstCodes.TabIndex = 2;
            this.lstCodes.ValueMember = "Groups";
            this.lstCodes.DoubleClick += new System.EventHandler(this.lstCodes_DoubleClick);
            // 
            // bsGTB
            // 
            this.bsGTB.DataSource = typeof(MelvinixDataLib.InventoryDLLINQ.GTBList);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.lueSearch);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(2, 49);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl3.Size = new System.Drawing.Size(238, 26);
            this.panelControl3.TabIndex = 1;
            // 
            // lueSearch
            // 
            this.lueSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lueSearch.EditValue = "";
            this.lueSearch.Location = new System.Drawing.Point(3, 3);
            this.lueSearch.Name = "lueSearch";
            this.lueSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueSearch.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Groups", "Groups"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Types", "Types"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Brands", "Brands")});
            this.lueSearch.Properties.DataSource = this.bsGTB;
            this.lueSearch.Properties.DisplayMember = "Groups";
            this.lueSearch.Properties.ValueMember = "Groups";
            this.lueSearch.Size = new System.Drawing.Size(232, 20);
            this.lueSearch.TabIndex = 0;
            this.lueSearch.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.lueSearch_Closed);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnNew);
            this.panelControl2.Controls.Add(this.rGroupFilter);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(2, 23);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(238, 26);
            this.panelControl2.TabIndex = 0;
            // 
            // btnNew
            // 
            this.btnNew.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(186, 2);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(50, 22);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // rGroupFilter
            // 
            this.rGroupFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.rGroupFilter.Location = new System.Drawing.Point(2, 2);
            this.rGroupFilter.Name = "rGroupFilter";
            this.rGroupFilter.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rGroupFilter.Properties.Appearance.Options.UseBackColor = true;
            this.rGroupFilter.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rGroupFilter.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Groups"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Types"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Brands")});
            this.rGroupFilter.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.rGroupFilter.Size = new System.Drawing.Size(184, 22);
            this.rGroupFilter.TabIndex = 0;
            this.rGroupFilter.SelectedIndexChanged += new System.EventHandler(this.rGroupFilter_SelectedIndexChanged);
            // 
            // pnlControls
            // 
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControls.Location = new System.Drawing.Point(0, 0);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(1013, 627);
            this.pnlControls.TabIndex = 0;
            this.pnlControls.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.pnlControls_ControlRemoved);
            // 
            // bgwRefreshLookUps
            // 
            this.bgwRefreshLookUps.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwRefreshLookUps_DoWork);
            this.bgwRefreshLookUps.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwRefreshLookUps_RunWorkerCompleted);
            // 
            // btnPrintGTList
            // 
            this.btnPrintGTList.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPrintGTList.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintGTList.Image")));
            this.btnPrintGTList.Location = new System.Drawing.Point(228, 3);
            this.btnPrintGTList.Name = "btnPrintGTList";
            this.btnPrintGTList.Size = new System.Drawing.Size(105, 20);
            this.btnPrintGTList.TabIndex = 5;
            this.btnPrintGTList.Text = "Print GT List";
            this.btnPrintGTList.Click += new System.EventHandler(this.btnPrintGTList_Click);
            // 
            // frmInventoryCodeMaint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1260, 653);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmInventoryCodeMaint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Maintain Inventory Codes";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmInventoryCodeMaint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlFilters)).EndInit();
            this.pnlFilters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rGroupFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlControls)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.GroupControl pnlFilters;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.RadioGroup rGroupFilter;
        private DevExpress.XtraEditors.PanelControl pnlControls;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LookUpEdit lueSearch;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton btnRefreshList;
        private DevExpress.XtraEditors.SimpleButton btncc;
        private DevExpress.XtraEditors.ListBoxControl lstCodes;
        private System.Windows.Forms.BindingSource bsGTB;
        private DevExpress.XtraEditors.SimpleButton btnRefreshLookup;
        private DevExpress.XtraWaitForm.ProgressPanel pgpUpdateLookUps;
        private System.ComponentModel.BackgroundWorker bgwRefreshLookUps;
        private DevExpress.XtraEditors.SimpleButton btnPrintGTList;
    }
}
