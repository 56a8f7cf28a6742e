namespace MiraLin {
    partial class frmMaintain {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.splitInventory = new DevExpress.XtraEditors.SplitContainerControl();
            this.pnlInventory = new DevExpress.XtraEditors.PanelControl();
            this.scVertical = new DevExpress.XtraEditors.SplitContainerControl();
            this.pnlControlList = new DevExpress.XtraEditors.PanelControl();
            this.pnlDetails = new DevExpress.XtraEditors.PanelControl();
            this.bgwGTB = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.splitInventory)).BeginInit();
            this.splitInventory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scVertical)).BeginInit();
            this.scVertical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlControlList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // splitInventory
            // 
            this.splitInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitInventory.Horizontal = false;
            this.splitInventory.IsSplitterFixed = true;
            this.splitInventory.Location = new System.Drawing.Point(0, 0);
            this.splitInventory.Name = "splitInventory";
            this.splitInventory.Panel1.Controls.Add(this.pnlInventory);
            this.splitInventory.Panel1.Text = "Panel1";
            this.splitInventory.Panel2.Controls.Add(this.scVertical);
            this.splitInventory.Panel2.Text = "Panel2";
            this.splitInventory.Size = new System.Drawing.Size(971, 615);
            this.splitInventory.SplitterPosition = 33;
            this.splitInventory.TabIndex = 1;
            this.splitInventory.Text = "splitContainerControl1";
            // 
            // pnlInventory
            // 
            this.pnlInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInventory.Location = new System.Drawing.Point(0, 0);
            this.pnlInventory.Name = "pnlInventory";
            this.pnlInventory.Size = new System.Drawing.Size(971, 33);
            this.pnlInventory.TabIndex = 0;
            // 
            // scVertical
            // 
            this.scVertical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scVertical.IsSplitterFixed = true;
            this.scVertical.Location = new System.Drawing.Point(0, 0);
            this.scVertical.Name = "scVertical";
            this.scVertical.Panel1.Controls.Add(this.pnlControlList);
            this.scVertical.Panel1.Text = "Panel1";
            this.scVertical.Panel2.Controls.Add(this.pnlDetails);
            this.scVertical.Panel2.Text = "Panel2";
            this.scVertical.Size = new System.Drawing.Size(971, 577);
            this.scVertical.SplitterPosition = 266;
            this.scVertical.TabIndex = 0;
            this.scVertical.Text = "splitContainerControl2";
            // 
            // pnlControlList
            // 
            this.pnlControlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControlList.Location = new System.Drawing.Point(0, 0);
            this.pnlControlList.Name = "pnlControlList";
            this.pnlControlList.Size = new System.Drawing.Size(266, 577);
            this.pnlControlList.TabIndex = 0;
            // 
            // pnlDetails
            // 
            this.pnlDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetails.Location = new System.Drawing.Point(0, 0);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Size = new System.Drawing.Size(700, 577);
            this.pnlDetails.TabIndex = 0;
            // 
            // bgwGTB
            // 
            this.bgwGTB.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwGTB_DoWork);
            this.bgwGTB.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwGTB_RunWorkerCompleted);
            // 
            // frmMaintain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(971, 615);
            this.Controls.Add(this.splitInventory);
            this.Name = "frmMaintain";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Maintain";
            this.Load += new System.EventHandler(this.frmMaintain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitInventory)).EndInit();
            this.splitInventory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scVertical)).EndInit();
            this.scVertical.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlControlList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDetails)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitInventory;
        public DevExpress.XtraEditors.PanelControl pnlInventory;
        private DevExpress.XtraEditors.SplitContainerControl scVertical;
        private DevExpress.XtraEditors.PanelControl pnlControlList;
        private DevExpress.XtraEditors.PanelControl pnlDetails;
        private System.ComponentModel.BackgroundWorker bgwGTB;
    }
}
