namespace MiraLin
{
    partial class ctrlTempCompList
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
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lueSearch = new DevExpress.XtraEditors.LookUpEdit();
            this.bsTempCust = new System.Windows.Forms.BindingSource(this.components);
            this.lstCompList = new DevExpress.XtraEditors.ListBoxControl();
            this.pgpLoad = new DevExpress.XtraWaitForm.ProgressPanel();
            this.bgwList = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTempCust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCompList)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lueSearch);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(3);
            this.panelControl1.Size = new System.Drawing.Size(233, 28);
            this.panelControl1.TabIndex = 0;
            // 
            // lueSearch
            // 
            this.lueSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lueSearch.EditValue = "";
            this.lueSearch.Location = new System.Drawing.Point(5, 5);
            this.lueSearch.Name = "lueSearch";
            this.lueSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueSearch.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RefComp", "Company")});
            this.lueSearch.Properties.DataSource = this.bsTempCust;
            this.lueSearch.Properties.DisplayMember = "RefComp";
            this.lueSearch.Properties.ValueMember = "RefComp";
            this.lueSearch.Size = new System.Drawing.Size(223, 20);
            this.lueSearch.TabIndex = 0;
            this.lueSearch.EditValueChanged += new System.EventHandler(this.lueSearch_EditValueChanged);
            // 
            // bsTempCust
            // 
            this.bsTempCust.DataSource = typeof(MelvinixDataLib.Customers.TempCustList);
            // 
            // lstCompList
            // 
            this.lstCompList.DataSource = this.bsTempCust;
            this.lstCompList.DisplayMember = "RefComp";
            this.lstCompList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstCompList.Location = new System.Drawing.Point(0, 28);
            this.lstCompList.Name = "lstCompList";
            this.lstCompList.Size = new System.Drawing.Size(233, 409);
            this.lstCompList.TabIndex = 1;
            this.lstCompList.ValueMember = "RefComp";
            // 
            // pgpLoad
            // 
            this.pgpLoad.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpLoad.Appearance.Options.UseBackColor = true;
            this.pgpLoad.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.pgpLoad.AppearanceCaption.Options.UseFont = true;
            this.pgpLoad.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pgpLoad.AppearanceDescription.Options.UseFont = true;
            this.pgpLoad.Description = "Loading List ...";
            this.pgpLoad.Location = new System.Drawing.Point(3, 28);
            this.pgpLoad.Name = "pgpLoad";
            this.pgpLoad.Size = new System.Drawing.Size(223, 66);
            this.pgpLoad.TabIndex = 2;
            this.pgpLoad.Text = "progressPanel1";
            // 
            // bgwList
            // 
            this.bgwList.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.bgwList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwList_RunWorkerCompleted);
            // 
            // ctrlTempCompList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pgpLoad);
            this.Controls.Add(this.lstCompList);
            this.Controls.Add(this.panelControl1);
            this.Name = "ctrlTempCompList";
            this.Size = new System.Drawing.Size(233, 437);
            this.Load += new System.EventHandler(this.ctrlTempCompList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTempCust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCompList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        public DevExpress.XtraEditors.ListBoxControl lstCompList;
        private DevExpress.XtraWaitForm.ProgressPanel pgpLoad;
        private System.ComponentModel.BackgroundWorker bgwList;
        public System.Windows.Forms.BindingSource bsTempCust;
        public DevExpress.XtraEditors.LookUpEdit lueSearch;
    }
}
