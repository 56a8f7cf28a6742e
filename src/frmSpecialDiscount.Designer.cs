namespace MiraLin
{
    partial class frmSpecialDiscount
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSpecialDiscount));
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnLoadPoints = new DevExpress.XtraEditors.SimpleButton();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.txtPartnumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.txtLastReceivedCost = new DevExpress.XtraEditors.TextEdit();
            this.txtRetailPrice = new DevExpress.XtraEditors.TextEdit();
            this.labelControl49 = new DevExpress.XtraEditors.LabelControl();
            this.txtRLCGPPerc = new DevExpress.XtraEditors.TextEdit();
            this.labelControl46 = new DevExpress.XtraEditors.LabelControl();
            this.lblPercentage = new DevExpress.XtraEditors.LabelControl();
            this.seDiscountAmount = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.seDiscountPerc = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartnumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastReceivedCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetailPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRLCGPPerc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seDiscountAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seDiscountPerc.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnLoadPoints);
            this.panelControl2.Controls.Add(this.btnAccept);
            this.panelControl2.Controls.Add(this.btnClose);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 144);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.panelControl2.Size = new System.Drawing.Size(369, 26);
            this.panelControl2.TabIndex = 97;
            // 
            // btnLoadPoints
            // 
            this.btnLoadPoints.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnLoadPoints.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnLoadPoints.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadPoints.Image")));
            this.btnLoadPoints.Location = new System.Drawing.Point(160, 2);
            this.btnLoadPoints.Name = "btnLoadPoints";
            this.btnLoadPoints.Size = new System.Drawing.Size(111, 22);
            this.btnLoadPoints.TabIndex = 39;
            this.btnLoadPoints.Text = "Load Points";
            this.btnLoadPoints.Visible = false;
            this.btnLoadPoints.Click += new System.EventHandler(this.btnLoadPoints_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAccept.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAccept.Image = ((System.Drawing.Image)(resources.GetObject("btnAccept.Image")));
            this.btnAccept.Location = new System.Drawing.Point(271, 2);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(95, 22);
            this.btnAccept.TabIndex = 38;
            this.btnAccept.Text = "Accept";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(3, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(59, 22);
            this.btnClose.TabIndex = 24;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtPartnumber
            // 
            this.txtPartnumber.Location = new System.Drawing.Point(68, 12);
            this.txtPartnumber.Name = "txtPartnumber";
            this.txtPartnumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtPartnumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtPartnumber.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPartnumber.Properties.MaxLength = 30;
            this.txtPartnumber.Properties.ReadOnly = true;
            this.txtPartnumber.Size = new System.Drawing.Size(169, 20);
            this.txtPartnumber.TabIndex = 98;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(15, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(45, 13);
            this.labelControl1.TabIndex = 99;
            this.labelControl1.Text = "Itemcode";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(68, 38);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescription.Properties.MaxLength = 100;
            this.txtDescription.Size = new System.Drawing.Size(286, 20);
            this.txtDescription.TabIndex = 100;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(9, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(53, 13);
            this.labelControl2.TabIndex = 101;
            this.labelControl2.Text = "Description";
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(38, 66);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(22, 13);
            this.labelControl22.TabIndex = 102;
            this.labelControl22.Text = "Cost";
            // 
            // txtLastReceivedCost
            // 
            this.txtLastReceivedCost.EditValue = "0.00";
            this.txtLastReceivedCost.Location = new System.Drawing.Point(68, 64);
            this.txtLastReceivedCost.Name = "txtLastReceivedCost";
            this.txtLastReceivedCost.Properties.Appearance.Options.UseTextOptions = true;
            this.txtLastReceivedCost.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtLastReceivedCost.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtLastReceivedCost.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtLastReceivedCost.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtLastReceivedCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtLastReceivedCost.Properties.EditFormat.FormatString = "{0:N2}";
            this.txtLastReceivedCost.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtLastReceivedCost.Properties.Mask.EditMask = "n2";
            this.txtLastReceivedCost.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtLastReceivedCost.Properties.ReadOnly = true;
            this.txtLastReceivedCost.Size = new System.Drawing.Size(75, 20);
            this.txtLastReceivedCost.TabIndex = 103;
            // 
            // txtRetailPrice
            // 
            this.txtRetailPrice.EditValue = "0.00";
            this.txtRetailPrice.Location = new System.Drawing.Point(196, 64);
            this.txtRetailPrice.Name = "txtRetailPrice";
            this.txtRetailPrice.Properties.Appearance.Options.UseTextOptions = true;
            this.txtRetailPrice.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtRetailPrice.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtRetailPrice.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtRetailPrice.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtRetailPrice.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtRetailPrice.Properties.EditFormat.FormatString = "{0:N2}";
            this.txtRetailPrice.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtRetailPrice.Properties.Mask.EditMask = "n2";
            this.txtRetailPrice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtRetailPrice.Properties.ReadOnly = true;
            this.txtRetailPrice.Size = new System.Drawing.Size(75, 20);
            this.txtRetailPrice.TabIndex = 105;
            // 
            // labelControl49
            // 
            this.labelControl49.Location = new System.Drawing.Point(160, 67);
            this.labelControl49.Name = "labelControl49";
            this.labelControl49.Size = new System.Drawing.Size(30, 13);
            this.labelControl49.TabIndex = 104;
            this.labelControl49.Text = "Selling";
            // 
            // txtRLCGPPerc
            // 
            this.txtRLCGPPerc.EditValue = "0";
            this.txtRLCGPPerc.Location = new System.Drawing.Point(310, 64);
            this.txtRLCGPPerc.Name = "txtRLCGPPerc";
            this.txtRLCGPPerc.Properties.Appearance.BackColor = System.Drawing.Color.Bisque;
            this.txtRLCGPPerc.Properties.Appearance.Options.UseBackColor = true;
            this.txtRLCGPPerc.Properties.Appearance.Options.UseTextOptions = true;
            this.txtRLCGPPerc.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtRLCGPPerc.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtRLCGPPerc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtRLCGPPerc.Properties.EditFormat.FormatString = "{0:N2}";
            this.txtRLCGPPerc.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtRLCGPPerc.Size = new System.Drawing.Size(44, 20);
            this.txtRLCGPPerc.TabIndex = 109;
            this.txtRLCGPPerc.TabStop = false;
            // 
            // labelControl46
            // 
            this.labelControl46.Location = new System.Drawing.Point(280, 67);
            this.labelControl46.Name = "labelControl46";
            this.labelControl46.Size = new System.Drawing.Size(24, 13);
            this.labelControl46.TabIndex = 108;
            this.labelControl46.Text = "GP%";
            // 
            // lblPercentage
            // 
            this.lblPercentage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPercentage.Location = new System.Drawing.Point(184, 110);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new System.Drawing.Size(81, 13);
            this.lblPercentage.TabIndex = 228;
            this.lblPercentage.Text = "Discount Amount";
            // 
            // seDiscountAmount
            // 
            this.seDiscountAmount.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.seDiscountAmount.Location = new System.Drawing.Point(271, 107);
            this.seDiscountAmount.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.seDiscountAmount.Name = "seDiscountAmount";
            this.seDiscountAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seDiscountAmount.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.seDiscountAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seDiscountAmount.Properties.EditFormat.FormatString = "{0:N2}";
            this.seDiscountAmount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seDiscountAmount.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.seDiscountAmount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seDiscountAmount.Size = new System.Drawing.Size(83, 20);
            this.seDiscountAmount.TabIndex = 227;
            this.seDiscountAmount.EditValueChanged += new System.EventHandler(this.seDiscountAmount_EditValueChanged);
            this.seDiscountAmount.MouseEnter += new System.EventHandler(this.seDiscountAmount_MouseEnter);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl3.Location = new System.Drawing.Point(5, 110);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(65, 13);
            this.labelControl3.TabIndex = 230;
            this.labelControl3.Text = "Discount Perc";
            // 
            // seDiscountPerc
            // 
            this.seDiscountPerc.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.seDiscountPerc.Location = new System.Drawing.Point(80, 107);
            this.seDiscountPerc.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.seDiscountPerc.Name = "seDiscountPerc";
            this.seDiscountPerc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seDiscountPerc.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.seDiscountPerc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seDiscountPerc.Properties.EditFormat.FormatString = "{0:N2}";
            this.seDiscountPerc.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seDiscountPerc.Properties.MaxValue = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.seDiscountPerc.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seDiscountPerc.Size = new System.Drawing.Size(63, 20);
            this.seDiscountPerc.TabIndex = 229;
            this.seDiscountPerc.EditValueChanged += new System.EventHandler(this.seDiscountPerc_EditValueChanged);
            this.seDiscountPerc.MouseEnter += new System.EventHandler(this.seDiscountPerc_MouseEnter);
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl4.Location = new System.Drawing.Point(149, 110);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(15, 13);
            this.labelControl4.TabIndex = 231;
            this.labelControl4.Text = "OR";
            // 
            // frmSpecialDiscount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 170);
            this.ControlBox = false;
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.seDiscountPerc);
            this.Controls.Add(this.lblPercentage);
            this.Controls.Add(this.seDiscountAmount);
            this.Controls.Add(this.txtRLCGPPerc);
            this.Controls.Add(this.labelControl46);
            this.Controls.Add(this.txtRetailPrice);
            this.Controls.Add(this.labelControl49);
            this.Controls.Add(this.labelControl22);
            this.Controls.Add(this.txtLastReceivedCost);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtPartnumber);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.panelControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmSpecialDiscount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Special Loyalty Discount";
            this.Load += new System.EventHandler(this.frmSpecialDiscount_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPartnumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastReceivedCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetailPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRLCGPPerc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seDiscountAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seDiscountPerc.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        public DevExpress.XtraEditors.TextEdit txtPartnumber;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        public DevExpress.XtraEditors.TextEdit txtLastReceivedCost;
        public DevExpress.XtraEditors.TextEdit txtRetailPrice;
        private DevExpress.XtraEditors.LabelControl labelControl49;
        public DevExpress.XtraEditors.TextEdit txtRLCGPPerc;
        private DevExpress.XtraEditors.LabelControl labelControl46;
        private DevExpress.XtraEditors.LabelControl lblPercentage;
        private DevExpress.XtraEditors.SpinEdit seDiscountAmount;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit seDiscountPerc;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton btnLoadPoints;
    }
}
