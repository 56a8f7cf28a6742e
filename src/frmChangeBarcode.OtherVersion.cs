/*
 * Shows a fixed dialog with an item's code and current barcode, and writes a new barcode to that
 * item's Inventory row. The caller sets ItemCode and CurrentBarcode before showing the form, and
 * Load copies them into read-only boxes. Update rejects a barcode already in inventory and asks
 * for confirmation. It then runs a conditional UPDATE, records the change in the audit trail and
 * sets DialogResult to OK.
 */
using System;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using melvinix;

namespace MiraLin
{
    public class frmChangeBarcode : XtraForm
    {
        private DevExpress.XtraEditors.PanelControl panelControl1;
        public DevExpress.XtraEditors.SimpleButton btnUpdateBarcode;
        public DevExpress.XtraEditors.SimpleButton btnClose;
        public DevExpress.XtraEditors.TextEdit txtPartnumber;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.TextEdit txtCurrentBarcode;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        public DevExpress.XtraEditors.TextEdit txtNewBarcode;
        private DevExpress.XtraEditors.LabelControl labelControl3;

        /// <summary>
        /// Set by the caller before the form loads; it is displayed and used to match the row in
        /// the UPDATE.
        /// </summary>
        public string ItemCode = "";
        /// <summary>
        /// Also part of the UPDATE's WHERE clause, so the row changes only if its barcode still
        /// equals this value.
        /// </summary>
        public string CurrentBarcode = "";
        public string NewBarcode = "";

        private readonly AuditTrail _loging = new AuditTrail();

        private System.ComponentModel.IContainer components = null;

        public frmChangeBarcode()
        {
            InitializeComponent();
        }

        private void frmChangeBarcode_Load(object sender, EventArgs e)
        {
            txtPartnumber.Text = ItemCode;
            txtCurrentBarcode.Text = CurrentBarcode;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        private void btnUpdateBarcode_Click(object sender, EventArgs e)
        {
            //check for duplicate barcode
            
            NewBarcode = txtNewBarcode.Text.Trim();
            bool duplicatebarcode = InventoryDLLINQ.IsItemBarcodeInInventory(NewBarcode);

            if (duplicatebarcode)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("The barcode is already in the Inventory. Please select another barcode", "Duplicate Item", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to change barcode?", "Change barcode", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result != DialogResult.Yes)
            {
                return;
            }

            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // ExecuteCommand binds {0}–{2} as parameters. Matching on both part number and
                    // old barcode means that if the barcode changed after the form opened, zero
                    // rows are updated.
                    int rowsUpdated = dc.ExecuteCommand("UPDATE Inventory SET Barcode = {0}, LastActionDate = GETDATE(), BarcodeChanged = 1  WHERE PartNumber = {1} and barcode  = {2}", NewBarcode, ItemCode, CurrentBarcode);
                    // This return still passes through finally, so the form closes without
                    // DialogResult set to OK.
                    if (rowsUpdated == 0)
                    {
                        XtraMessageBox.Show("The item's barcode was not changed because it no longer matches the current barcode.", "Change barcode", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // Reached only after at least one row was updated. The item code comes from the
                // text box, trimmed and upper-cased, with the old and new barcodes as before and
                // after values.
                _loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.Inventory, AuditTrail.ActionType.EditInventoryBarcode,
                txtPartnumber.Text.Trim().ToUpper(), AuditTrail.ObjectType.InventoryItem, "", CurrentBarcode, NewBarcode ,
                "Inventory Barcode", null);
                this.DialogResult = DialogResult.OK;

            }
            catch (Exception ex)
            {
                // If logging throws, the UPDATE has already been applied, but DialogResult stays
                // unset.
                XtraMessageBox.Show(ex.Message, "Error Updating Itemcode", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every path once the confirmation is accepted, so the dialog closes after
                // a single attempt. The duplicate and declined-confirmation returns happen before
                // the try and leave it open.
                this.Dispose();
                this.Close();
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangeBarcode));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnUpdateBarcode = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.txtPartnumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtCurrentBarcode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtNewBarcode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartnumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewBarcode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnUpdateBarcode);
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 105);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(221, 27);
            this.panelControl1.TabIndex = 10;
            // 
            // btnUpdateBarcode
            // 
            this.btnUpdateBarcode.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUpdateBarcode.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUpdateBarcode.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateBarcode.Image")));
            this.btnUpdateBarcode.Location = new System.Drawing.Point(143, 2);
            this.btnUpdateBarcode.Name = "btnUpdateBarcode";
            this.btnUpdateBarcode.Size = new System.Drawing.Size(76, 23);
            this.btnUpdateBarcode.TabIndex = 9;
            this.btnUpdateBarcode.Text = "Update";
            this.btnUpdateBarcode.Click += new System.EventHandler(this.btnUpdateBarcode_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(2, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(71, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtPartnumber
            // 
            this.txtPartnumber.EditValue = "";
            this.txtPartnumber.Location = new System.Drawing.Point(93, 12);
            this.txtPartnumber.Name = "txtPartnumber";
            this.txtPartnumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtPartnumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtPartnumber.Properties.MaxLength = 30;
            this.txtPartnumber.Properties.ReadOnly = true;
            this.txtPartnumber.Size = new System.Drawing.Size(114, 20);
            this.txtPartnumber.TabIndex = 11;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(33, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(54, 13);
            this.labelControl1.TabIndex = 12;
            this.labelControl1.Text = "Item Code:";
            // 
            // txtCurrentBarcode
            // 
            this.txtCurrentBarcode.EditValue = "";
            this.txtCurrentBarcode.Location = new System.Drawing.Point(93, 38);
            this.txtCurrentBarcode.Name = "txtCurrentBarcode";
            this.txtCurrentBarcode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCurrentBarcode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCurrentBarcode.Properties.MaxLength = 30;
            this.txtCurrentBarcode.Properties.ReadOnly = true;
            this.txtCurrentBarcode.Size = new System.Drawing.Size(114, 20);
            this.txtCurrentBarcode.TabIndex = 13;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(4, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(83, 13);
            this.labelControl2.TabIndex = 14;
            this.labelControl2.Text = "Current Barcode:";
            // 
            // txtNewBarcode
            // 
            this.txtNewBarcode.EditValue = "";
            this.txtNewBarcode.Location = new System.Drawing.Point(93, 64);
            this.txtNewBarcode.Name = "txtNewBarcode";
            this.txtNewBarcode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtNewBarcode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtNewBarcode.Properties.MaxLength = 30;
            this.txtNewBarcode.Size = new System.Drawing.Size(114, 20);
            this.txtNewBarcode.TabIndex = 15;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(20, 67);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(67, 13);
            this.labelControl3.TabIndex = 16;
            this.labelControl3.Text = "New Barcode:";
            // 
            // frmChangeBarcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(221, 132);
            this.ControlBox = false;
            this.Controls.Add(this.txtNewBarcode);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtCurrentBarcode);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtPartnumber);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmChangeBarcode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Barcode";
            this.Load += new System.EventHandler(this.frmChangeBarcode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPartnumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewBarcode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
