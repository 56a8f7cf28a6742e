namespace MiraLin.UserControls
{
    partial class ctrlItemScanLine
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlItemScanLine));
            this.lblSerialResult = new DevExpress.XtraEditors.LabelControl();
            this.btnItemSearch = new DevExpress.XtraEditors.SimpleButton();
            this.txtScanLine = new DevExpress.XtraEditors.TextEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.btnViewFA = new DevExpress.XtraEditors.SimpleButton();
            this.chkNotFound = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScanLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotFound.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSerialResult
            // 
            this.lblSerialResult.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.lblSerialResult.Location = new System.Drawing.Point(272, 9);
            this.lblSerialResult.Name = "lblSerialResult";
            this.lblSerialResult.Size = new System.Drawing.Size(16, 13);
            this.lblSerialResult.TabIndex = 58;
            this.lblSerialResult.Text = "....";
            // 
            // btnItemSearch
            // 
            this.btnItemSearch.Location = new System.Drawing.Point(237, 3);
            this.btnItemSearch.Name = "btnItemSearch";
            this.btnItemSearch.Size = new System.Drawing.Size(29, 23);
            this.btnItemSearch.TabIndex = 56;
            this.btnItemSearch.Text = "...";
            this.btnItemSearch.Click += new System.EventHandler(this.btnItemSearch_Click);
            // 
            // txtScanLine
            // 
            this.txtScanLine.Location = new System.Drawing.Point(57, 5);
            this.txtScanLine.Name = "txtScanLine";
            this.txtScanLine.Size = new System.Drawing.Size(174, 20);
            this.txtScanLine.TabIndex = 55;
            this.txtScanLine.EditValueChanged += new System.EventHandler(this.txtScanLine_EditValueChanged);
            this.txtScanLine.EnabledChanged += new System.EventHandler(this.txtScanLine_EnabledChanged);
            this.txtScanLine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtScanLine_KeyDown);
            this.txtScanLine.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtScanLine_KeyUp);
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(3, 8);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(48, 13);
            this.labelControl20.TabIndex = 57;
            this.labelControl20.Text = "Scan Item";
            // 
            // btnViewFA
            // 
            this.btnViewFA.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnViewFA.Image = ((System.Drawing.Image)(resources.GetObject("btnViewFA.Image")));
            this.btnViewFA.Location = new System.Drawing.Point(515, 2);
            this.btnViewFA.Name = "btnViewFA";
            this.btnViewFA.Padding = new System.Windows.Forms.Padding(5);
            this.btnViewFA.Size = new System.Drawing.Size(75, 28);
            this.btnViewFA.TabIndex = 59;
            this.btnViewFA.Text = "View";
            this.btnViewFA.Visible = false;
            this.btnViewFA.Click += new System.EventHandler(this.btnViewFA_Click);
            // 
            // chkNotFound
            // 
            this.chkNotFound.Location = new System.Drawing.Point(488, 5);
            this.chkNotFound.Name = "chkNotFound";
            this.chkNotFound.Properties.Caption = "";
            this.chkNotFound.Size = new System.Drawing.Size(21, 19);
            this.chkNotFound.TabIndex = 60;
            this.chkNotFound.Visible = false;
            // 
            // ctrlItemScanLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnViewFA);
            this.Controls.Add(this.lblSerialResult);
            this.Controls.Add(this.btnItemSearch);
            this.Controls.Add(this.txtScanLine);
            this.Controls.Add(this.labelControl20);
            this.Controls.Add(this.chkNotFound);
            this.Name = "ctrlItemScanLine";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(592, 32);
            this.Load += new System.EventHandler(this.ctrlItemScanLine_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtScanLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotFound.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblSerialResult;
        public DevExpress.XtraEditors.SimpleButton btnItemSearch;
        public DevExpress.XtraEditors.TextEdit txtScanLine;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.SimpleButton btnViewFA;
        public DevExpress.XtraEditors.CheckEdit chkNotFound;
    }
}
