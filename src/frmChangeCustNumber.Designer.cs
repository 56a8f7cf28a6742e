namespace MiraLin
{
    partial class frmChangeCustNumber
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangeCustNumber));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtNewNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtCurrentCustNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnChange = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnCloseCustForm = new DevExpress.XtraEditors.SimpleButton();
            this.chkOwnNumber = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentCustNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOwnNumber.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(24, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(61, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "New Number";
            // 
            // txtNewNumber
            // 
            this.txtNewNumber.Location = new System.Drawing.Point(91, 12);
            this.txtNewNumber.Name = "txtNewNumber";
            this.txtNewNumber.Size = new System.Drawing.Size(100, 20);
            this.txtNewNumber.TabIndex = 1;
            // 
            // txtCurrentCustNumber
            // 
            this.txtCurrentCustNumber.Location = new System.Drawing.Point(91, 41);
            this.txtCurrentCustNumber.Name = "txtCurrentCustNumber";
            this.txtCurrentCustNumber.Size = new System.Drawing.Size(100, 20);
            this.txtCurrentCustNumber.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 44);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(77, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Current Number";
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(197, 39);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(75, 23);
            this.btnChange.TabIndex = 4;
            this.btnChange.Text = "Change";
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.btnCloseCustForm);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(0, 81);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl4.Size = new System.Drawing.Size(289, 26);
            this.panelControl4.TabIndex = 5;
            // 
            // btnCloseCustForm
            // 
            this.btnCloseCustForm.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCloseCustForm.Image = ((System.Drawing.Image)(resources.GetObject("btnCloseCustForm.Image")));
            this.btnCloseCustForm.Location = new System.Drawing.Point(3, 3);
            this.btnCloseCustForm.Name = "btnCloseCustForm";
            this.btnCloseCustForm.Size = new System.Drawing.Size(90, 20);
            this.btnCloseCustForm.TabIndex = 6;
            this.btnCloseCustForm.Text = "Close";
            this.btnCloseCustForm.Click += new System.EventHandler(this.btnCloseCustForm_Click);
            // 
            // chkOwnNumber
            // 
            this.chkOwnNumber.Location = new System.Drawing.Point(197, 12);
            this.chkOwnNumber.Name = "chkOwnNumber";
            this.chkOwnNumber.Properties.Caption = "Own Number";
            this.chkOwnNumber.Size = new System.Drawing.Size(92, 19);
            this.chkOwnNumber.TabIndex = 6;
            // 
            // frmChangeCustNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(289, 107);
            this.ControlBox = false;
            this.Controls.Add(this.chkOwnNumber);
            this.Controls.Add(this.panelControl4);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.txtCurrentCustNumber);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtNewNumber);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmChangeCustNumber";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Cust Number";
            this.Load += new System.EventHandler(this.frmChangeCustNumber_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtNewNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentCustNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkOwnNumber.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtNewNumber;
        private DevExpress.XtraEditors.TextEdit txtCurrentCustNumber;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnChange;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        public DevExpress.XtraEditors.SimpleButton btnCloseCustForm;
        private DevExpress.XtraEditors.CheckEdit chkOwnNumber;
    }
}
