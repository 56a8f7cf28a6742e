/*
 * Lays out the account, notes, history, financials and legal tab pages, binding editors to
 * bsCustomer fields.
 */
using System;

namespace MiraLin
{
    partial class ctrlCustomerDetail
    {
        /// <summary>
        /// Button images come from this control's resources by control-name key.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlCustomerDetail));
            // 
            // groupControl6
            // 
            this.groupControl6.Controls.Add(this.labelControl19);
            this.groupControl6.Controls.Add(this.txtVATNumber);
            this.groupControl6.Controls.Add(this.labelControl18);
            this.groupControl6.Controls.Add(this.textEdit20);
            this.groupControl6.Controls.Add(this.labelControl17);
            this.groupControl6.Controls.Add(this.textEdit19);
            this.groupControl6.Controls.Add(this.chkOnHold);
            this.groupControl6.Controls.Add(this.chkAccount);
            this.groupControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl6.Location = new System.Drawing.Point(4, 4);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(253, 409);
            this.groupControl6.TabIndex = 2;
            this.groupControl6.Text = "Account";
            // 
            // checkEdit4
            // 
            this.checkEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "IsBranch", true));
            this.checkEdit4.Location = new System.Drawing.Point(171, 384);
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Properties.Caption = "Is Branch";
            this.checkEdit4.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit4.Size = new System.Drawing.Size(72, 19);
            this.checkEdit4.TabIndex = 100;
            // 
            // chkAllowConsignment
            // 
            this.chkAllowConsignment.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "AllowConsignment", true));
            this.chkAllowConsignment.Location = new System.Drawing.Point(27, 384);
            this.chkAllowConsignment.Name = "chkAllowConsignment";
            this.chkAllowConsignment.Properties.Caption = "Allow Consignment:";
            this.chkAllowConsignment.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkAllowConsignment.Size = new System.Drawing.Size(119, 19);
            this.chkAllowConsignment.TabIndex = 30;
            this.chkAllowConsignment.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // cmbBank
            // 
            this.cmbBank.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Bank", true));
            this.cmbBank.Location = new System.Drawing.Point(116, 188);
            this.cmbBank.Name = "cmbBank";
            this.cmbBank.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBank.Properties.Items.AddRange(new object[] {
            "Absa Bank",
            "Bank Of Athens",
            "Bidvest Bank",
            "Capitec Bank",
            "First National Bank",
            "Investec Bank",
            "Nedbank",
            "Post Bank",
            "Standard Bank"});
            this.cmbBank.Size = new System.Drawing.Size(128, 20);
            this.cmbBank.TabIndex = 92;
            // 
            // labelControl33
            // 
            this.labelControl33.Location = new System.Drawing.Point(87, 191);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(23, 13);
            this.labelControl33.TabIndex = 93;
            this.labelControl33.Text = "Bank";
            // 
            // labelControl34
            // 
            this.labelControl34.Location = new System.Drawing.Point(31, 269);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(79, 13);
            this.labelControl34.TabIndex = 99;
            this.labelControl34.Text = "Account Number";
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "AccountHolder", true));
            this.textEdit1.EditValue = "";
            this.textEdit1.Location = new System.Drawing.Point(116, 240);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.NullText = "Required";
            this.textEdit1.Size = new System.Drawing.Size(128, 20);
            this.textEdit1.TabIndex = 94;
            // 
            // textEdit5
            // 
            this.textEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "BankAccountNumber", true));
            this.textEdit5.EditValue = "";
            this.textEdit5.Location = new System.Drawing.Point(116, 266);
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Properties.NullText = "Required";
            this.textEdit5.Size = new System.Drawing.Size(128, 20);
            this.textEdit5.TabIndex = 98;
            // 
            // labelControl35
            // 
            this.labelControl35.Location = new System.Drawing.Point(37, 243);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(73, 13);
            this.labelControl35.TabIndex = 95;
            this.labelControl35.Text = "Account Holder";
            // 
            // chkLicense
            // 
            this.chkLicense.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "LegalDocsRequired", true));
            this.chkLicense.Location = new System.Drawing.Point(9, 303);
            this.chkLicense.Name = "chkLicense";
            this.chkLicense.Properties.Caption = "Dealer License Required:";
            this.chkLicense.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkLicense.Size = new System.Drawing.Size(140, 19);
            this.chkLicense.TabIndex = 21;
            // 
            // txtLicense
            // 
            this.txtLicense.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "LegalDocNumber", true));
            this.txtLicense.Location = new System.Drawing.Point(132, 328);
            this.txtLicense.Name = "txtLicense";
            this.txtLicense.Properties.MaxLength = 80;
            this.txtLicense.Size = new System.Drawing.Size(113, 20);
            this.txtLicense.TabIndex = 22;
            // 
            // cmbAccountType
            // 
            this.cmbAccountType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "AccountType", true));
            this.cmbAccountType.Location = new System.Drawing.Point(116, 214);
            this.cmbAccountType.Name = "cmbAccountType";
            this.cmbAccountType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbAccountType.Properties.Items.AddRange(new object[] {
            "Current",
            "Savings"});
            this.cmbAccountType.Size = new System.Drawing.Size(128, 20);
            this.cmbAccountType.TabIndex = 96;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(13, 331);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(113, 13);
            this.labelControl21.TabIndex = 23;
            this.labelControl21.Text = "Dealer License Number:";
            // 
            // labelControl36
            // 
            this.labelControl36.Location = new System.Drawing.Point(44, 217);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Size = new System.Drawing.Size(66, 13);
            this.labelControl36.TabIndex = 97;
            this.labelControl36.Text = "Account Type";
            // 
            // dateEdit1
            // 
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "LegalDocExpiryDate", true));
            this.dateEdit1.EditValue = new System.DateTime(2015, 10, 5, 20, 58, 57, 68);
            this.dateEdit1.Location = new System.Drawing.Point(132, 354);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Size = new System.Drawing.Size(113, 20);
            this.dateEdit1.TabIndex = 0;
            // 
            // btnUpdateVATNumber
            // 
            this.btnUpdateVATNumber.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateVATNumber.Image")));
            this.btnUpdateVATNumber.Location = new System.Drawing.Point(173, 111);
            this.btnUpdateVATNumber.Name = "btnUpdateVATNumber";
            this.btnUpdateVATNumber.Size = new System.Drawing.Size(71, 19);
            this.btnUpdateVATNumber.TabIndex = 30;
            this.btnUpdateVATNumber.Text = "Update";
            this.btnUpdateVATNumber.ToolTip = "Update VAT Number on All Documents";
            this.btnUpdateVATNumber.Click += new System.EventHandler(this.btnUpdateVATNumber_Click);
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(28, 357);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(98, 13);
            this.labelControl22.TabIndex = 24;
            this.labelControl22.Text = "License Expiry Date:";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(8, 165);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(102, 13);
            this.labelControl20.TabIndex = 20;
            this.labelControl20.Text = "Registration Number:";
            // 
            // txtComReg
            // 
            this.txtComReg.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "CompanyRegNumber", true));
            this.txtComReg.Location = new System.Drawing.Point(116, 162);
            this.txtComReg.Name = "txtComReg";
            this.txtComReg.Properties.MaxLength = 80;
            this.txtComReg.Size = new System.Drawing.Size(128, 20);
            this.txtComReg.TabIndex = 19;
            // 
            // chkVat
            // 
            this.chkVat.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Vatable", true));
            this.chkVat.Location = new System.Drawing.Point(87, 111);
            this.chkVat.Name = "chkVat";
            this.chkVat.Properties.Caption = "VAT:";
            this.chkVat.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkVat.Size = new System.Drawing.Size(46, 19);
            this.chkVat.TabIndex = 18;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(47, 139);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(63, 13);
            this.labelControl19.TabIndex = 17;
            this.labelControl19.Text = "VAT Number:";
            // 
            // txtVATNumber
            // 
            this.txtVATNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "VatNumber", true));
            this.txtVATNumber.Location = new System.Drawing.Point(116, 136);
            this.txtVATNumber.Name = "txtVATNumber";
            this.txtVATNumber.Properties.MaxLength = 80;
            this.txtVATNumber.Size = new System.Drawing.Size(128, 20);
            this.txtVATNumber.TabIndex = 16;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(56, 81);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(54, 13);
            this.labelControl18.TabIndex = 15;
            this.labelControl18.Text = "Reference:";
            // 
            // textEdit20
            // 
            this.textEdit20.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "RefNo", true));
            this.textEdit20.Location = new System.Drawing.Point(116, 78);
            this.textEdit20.Name = "textEdit20";
            this.textEdit20.Properties.MaxLength = 80;
            this.textEdit20.Size = new System.Drawing.Size(128, 20);
            this.textEdit20.TabIndex = 14;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(27, 55);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(83, 13);
            this.labelControl17.TabIndex = 13;
            this.labelControl17.Text = "Account Number:";
            // 
            // textEdit19
            // 
            this.textEdit19.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "AccountNumber", true));
            this.textEdit19.Location = new System.Drawing.Point(116, 52);
            this.textEdit19.Name = "textEdit19";
            this.textEdit19.Properties.MaxLength = 80;
            this.textEdit19.Size = new System.Drawing.Size(128, 20);
            this.textEdit19.TabIndex = 12;
            // 
            // chkOnHold
            // 
            this.chkOnHold.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Hold", true));
            this.chkOnHold.Location = new System.Drawing.Point(182, 27);
            this.chkOnHold.Name = "chkOnHold";
            this.chkOnHold.Properties.Caption = "On Hold:";
            this.chkOnHold.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkOnHold.Size = new System.Drawing.Size(62, 19);
            this.chkOnHold.TabIndex = 4;
            this.chkOnHold.CheckedChanged += new System.EventHandler(this.chkOnHold_CheckedChanged);
            // 
            // chkAccount
            // 
            this.chkAccount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Account", true));
            this.chkAccount.Location = new System.Drawing.Point(66, 27);
            this.chkAccount.Name = "chkAccount";
            this.chkAccount.Properties.Caption = "Account:";
            this.chkAccount.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkAccount.Size = new System.Drawing.Size(67, 19);
            this.chkAccount.TabIndex = 3;
            this.chkAccount.CheckedChanged += new System.EventHandler(this.chkAccount_CheckedChanged);
            // 
            // tpNotes
            // 
            this.tpNotes.Controls.Add(this.panelControl15);
            this.tpNotes.Name = "tpNotes";
            this.tpNotes.Size = new System.Drawing.Size(662, 421);
            this.tpNotes.Text = "Notes";
            // 
            // panelControl15
            // 
            this.panelControl15.Controls.Add(this.meNotes);
            this.panelControl15.Controls.Add(this.panelControl16);
            this.panelControl15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl15.Location = new System.Drawing.Point(0, 0);
            this.panelControl15.Name = "panelControl15";
            this.panelControl15.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl15.Size = new System.Drawing.Size(662, 421);
            this.panelControl15.TabIndex = 0;
            // 
            // meNotes
            // 
            this.meNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCustomer, "Notes", true));
            this.meNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.meNotes.Location = new System.Drawing.Point(3, 3);
            this.meNotes.Name = "meNotes";
            this.meNotes.Properties.ReadOnly = true;
            this.meNotes.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.meNotes.Properties.UseReadOnlyAppearance = false;
            this.meNotes.Properties.WordWrap = false;
            this.meNotes.Size = new System.Drawing.Size(656, 330);
            this.meNotes.TabIndex = 1;
            // 
            // panelControl16
            // 
            this.panelControl16.Controls.Add(this.btnNewNote);
            this.panelControl16.Controls.Add(this.meNewNote);
            this.panelControl16.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl16.Location = new System.Drawing.Point(3, 333);
            this.panelControl16.Name = "panelControl16";
            this.panelControl16.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl16.Size = new System.Drawing.Size(656, 85);
            this.panelControl16.TabIndex = 0;
            // 
            // btnNewNote
            // 
            this.btnNewNote.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnNewNote.Image = ((System.Drawing.Image)(resources.GetObject("btnNewNote.Image")));
            this.btnNewNote.Location = new System.Drawing.Point(567, 4);
            this.btnNewNote.Name = "btnNewNote";
            this.btnNewNote.Size = new System.Drawing.Size(85, 29);
            this.btnNewNote.TabIndex = 3;
            this.btnNewNote.Text = "Add Note ";
            this.btnNewNote.Click += new System.EventHandler(this.btnNewNote_Click);
            // 
            // meNewNote
            // 
            this.meNewNote.Dock = System.Windows.Forms.DockStyle.Left;
            this.meNewNote.Location = new System.Drawing.Point(4, 4);
            this.meNewNote.Name = "meNewNote";
            this.meNewNote.Properties.WordWrap = false;
            this.meNewNote.Size = new System.Drawing.Size(563, 77);
            this.meNewNote.TabIndex = 2;
            // 
            // tpHistory
            // 
            this.tpHistory.Controls.Add(this.panelControl13);
            this.tpHistory.Name = "tpHistory";
            this.tpHistory.Size = new System.Drawing.Size(662, 421);
            this.tpHistory.Text = "History";
            // 
            // panelControl13
            // 
            this.panelControl13.Controls.Add(this.pnlHistory);
            this.panelControl13.Controls.Add(this.panelControl14);
            this.panelControl13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl13.Location = new System.Drawing.Point(0, 0);
            this.panelControl13.Name = "panelControl13";
            this.panelControl13.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl13.Size = new System.Drawing.Size(662, 421);
            this.panelControl13.TabIndex = 0;
            // 
            // pnlHistory
            // 
            this.pnlHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHistory.Location = new System.Drawing.Point(3, 31);
            this.pnlHistory.Name = "pnlHistory";
            this.pnlHistory.Padding = new System.Windows.Forms.Padding(1);
            this.pnlHistory.Size = new System.Drawing.Size(656, 387);
            this.pnlHistory.TabIndex = 1;
            // 
            // panelControl14
            // 
            this.panelControl14.Controls.Add(this.rgHistory);
            this.panelControl14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl14.Location = new System.Drawing.Point(3, 3);
            this.panelControl14.Name = "panelControl14";
            this.panelControl14.Size = new System.Drawing.Size(656, 28);
            this.panelControl14.TabIndex = 0;
            // 
            // rgHistory
            // 
            this.rgHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgHistory.Location = new System.Drawing.Point(2, 2);
            this.rgHistory.Name = "rgHistory";
            this.rgHistory.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgHistory.Properties.Appearance.Options.UseBackColor = true;
            this.rgHistory.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgHistory.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Quote"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Invoice"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Credit"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Jobcard"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Backorder"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "IBT"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Training"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Legaly "),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Comm"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Tasks")});
            this.rgHistory.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.rgHistory.Size = new System.Drawing.Size(652, 24);
            this.rgHistory.TabIndex = 0;
            this.rgHistory.SelectedIndexChanged += new System.EventHandler(this.rgHistory_SelectedIndexChanged);
            // 
            // tpFinancials
            // 
            this.tpFinancials.Controls.Add(this.panelControl17);
            this.tpFinancials.Name = "tpFinancials";
            this.tpFinancials.Size = new System.Drawing.Size(662, 421);
            this.tpFinancials.Text = "Financials";
            // 
            // panelControl17
            // 
            this.panelControl17.Controls.Add(this.labelControl38);
            this.panelControl17.Controls.Add(this.deTo);
            this.panelControl17.Controls.Add(this.chkIncludeCredits);
            this.panelControl17.Controls.Add(this.pgpProcessFin);
            this.panelControl17.Controls.Add(this.btnRefreshFinancials);
            this.panelControl17.Controls.Add(this.panelControl19);
            this.panelControl17.Controls.Add(this.panelControl18);
            this.panelControl17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl17.Location = new System.Drawing.Point(0, 0);
            this.panelControl17.Name = "panelControl17";
            this.panelControl17.Size = new System.Drawing.Size(662, 421);
            this.panelControl17.TabIndex = 0;
            // 
            // labelControl38
            // 
            this.labelControl38.Location = new System.Drawing.Point(537, 33);
            this.labelControl38.Name = "labelControl38";
            this.labelControl38.Size = new System.Drawing.Size(11, 13);
            this.labelControl38.TabIndex = 60;
            this.labelControl38.Text = "At";
            // 
            // deTo
            // 
            this.deTo.EditValue = new System.DateTime(2013, 12, 27, 14, 35, 45, 0);
            this.deTo.Location = new System.Drawing.Point(555, 30);
            this.deTo.Name = "deTo";
            this.deTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deTo.Size = new System.Drawing.Size(93, 20);
            this.deTo.TabIndex = 59;
            // 
            // chkIncludeCredits
            // 
            this.chkIncludeCredits.Location = new System.Drawing.Point(539, 5);
            this.chkIncludeCredits.Name = "chkIncludeCredits";
            this.chkIncludeCredits.Properties.Caption = "Include Credits";
            this.chkIncludeCredits.Size = new System.Drawing.Size(99, 19);
            this.chkIncludeCredits.TabIndex = 45;
            this.chkIncludeCredits.CheckedChanged += new System.EventHandler(this.chkIncludeCredits_CheckedChanged);
            // 
            // pgpProcessFin
            // 
            this.pgpProcessFin.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessFin.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pgpProcessFin.Appearance.Options.UseBackColor = true;
            this.pgpProcessFin.Appearance.Options.UseFont = true;
            this.pgpProcessFin.AppearanceCaption.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessFin.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.pgpProcessFin.AppearanceCaption.Options.UseBackColor = true;
            this.pgpProcessFin.AppearanceCaption.Options.UseFont = true;
            this.pgpProcessFin.AppearanceDescription.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessFin.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgpProcessFin.AppearanceDescription.Options.UseBackColor = true;
            this.pgpProcessFin.AppearanceDescription.Options.UseFont = true;
            this.pgpProcessFin.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pgpProcessFin.Description = "Processing ...";
            this.pgpProcessFin.Location = new System.Drawing.Point(533, 81);
            this.pgpProcessFin.Name = "pgpProcessFin";
            this.pgpProcessFin.Size = new System.Drawing.Size(124, 59);
            this.pgpProcessFin.TabIndex = 37;
            this.pgpProcessFin.Text = "progressPanel2";
            this.pgpProcessFin.Visible = false;
            // 
            // btnRefreshFinancials
            // 
            this.btnRefreshFinancials.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshFinancials.Image")));
            this.btnRefreshFinancials.Location = new System.Drawing.Point(538, 56);
            this.btnRefreshFinancials.Name = "btnRefreshFinancials";
            this.btnRefreshFinancials.Size = new System.Drawing.Size(79, 19);
            this.btnRefreshFinancials.TabIndex = 32;
            this.btnRefreshFinancials.Text = "Refresh";
            this.btnRefreshFinancials.ToolTip = "Refresh Customer Statistics";
            this.btnRefreshFinancials.Click += new System.EventHandler(this.btnRefreshFinancials_Click);
            // 
            // panelControl19
            // 
            this.panelControl19.Controls.Add(this.gridControl1);
            this.panelControl19.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl19.Location = new System.Drawing.Point(2, 2);
            this.panelControl19.Name = "panelControl19";
            this.panelControl19.Size = new System.Drawing.Size(529, 351);
            this.panelControl19.TabIndex = 1;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsCustFinancials;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(2, 2);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(525, 347);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // bsCustFinancials
            // 
            this.bsCustFinancials.DataSource = typeof(MelvinixDataLib.Customers.CustFinancials);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPeriod,
            this.colSalesLast,
            this.colBalanceLast,
            this.colSalesThis,
            this.colBalanceThis,
            this.colCurrentBalance});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colPeriod
            // 
            this.colPeriod.FieldName = "Period";
            this.colPeriod.Name = "colPeriod";
            this.colPeriod.OptionsColumn.AllowEdit = false;
            this.colPeriod.OptionsColumn.AllowSize = false;
            this.colPeriod.OptionsColumn.FixedWidth = true;
            this.colPeriod.OptionsColumn.ReadOnly = true;
            this.colPeriod.Visible = true;
            this.colPeriod.VisibleIndex = 0;
            this.colPeriod.Width = 42;
            // 
            // colSalesLast
            // 
            this.colSalesLast.DisplayFormat.FormatString = "{0:c2}";
            this.colSalesLast.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSalesLast.FieldName = "SalesLast";
            this.colSalesLast.Name = "colSalesLast";
            this.colSalesLast.OptionsColumn.AllowEdit = false;
            this.colSalesLast.OptionsColumn.ReadOnly = true;
            this.colSalesLast.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SalesLast", "{0:c2}")});
            this.colSalesLast.Visible = true;
            this.colSalesLast.VisibleIndex = 1;
            this.colSalesLast.Width = 94;
            // 
            // colBalanceLast
            // 
            this.colBalanceLast.DisplayFormat.FormatString = "{0:c2}";
            this.colBalanceLast.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBalanceLast.FieldName = "BalanceLast";
            this.colBalanceLast.Name = "colBalanceLast";
            this.colBalanceLast.OptionsColumn.AllowEdit = false;
            this.colBalanceLast.OptionsColumn.ReadOnly = true;
            this.colBalanceLast.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BalanceLast", "{0:c2}")});
            this.colBalanceLast.Visible = true;
            this.colBalanceLast.VisibleIndex = 2;
            this.colBalanceLast.Width = 94;
            // 
            // colSalesThis
            // 
            this.colSalesThis.DisplayFormat.FormatString = "{0:c2}";
            this.colSalesThis.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSalesThis.FieldName = "SalesThis";
            this.colSalesThis.Name = "colSalesThis";
            this.colSalesThis.OptionsColumn.AllowEdit = false;
            this.colSalesThis.OptionsColumn.ReadOnly = true;
            this.colSalesThis.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SalesThis", "{0:c2}")});
            this.colSalesThis.Visible = true;
            this.colSalesThis.VisibleIndex = 3;
            this.colSalesThis.Width = 94;
            // 
            // colBalanceThis
            // 
            this.colBalanceThis.DisplayFormat.FormatString = "{0:c2}";
            this.colBalanceThis.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBalanceThis.FieldName = "BalanceThis";
            this.colBalanceThis.Name = "colBalanceThis";
            this.colBalanceThis.OptionsColumn.AllowEdit = false;
            this.colBalanceThis.OptionsColumn.ReadOnly = true;
            this.colBalanceThis.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BalanceThis", "{0:c2}")});
            this.colBalanceThis.Visible = true;
            this.colBalanceThis.VisibleIndex = 4;
            this.colBalanceThis.Width = 94;
            // 
            // colCurrentBalance
            // 
            this.colCurrentBalance.DisplayFormat.FormatString = "{0:c2}";
            this.colCurrentBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCurrentBalance.FieldName = "CurrentBalance";
            this.colCurrentBalance.Name = "colCurrentBalance";
            this.colCurrentBalance.OptionsColumn.AllowEdit = false;
            this.colCurrentBalance.OptionsColumn.ReadOnly = true;
            this.colCurrentBalance.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CurrentBalance", "{0:c2}")});
            this.colCurrentBalance.Visible = true;
            this.colCurrentBalance.VisibleIndex = 5;
            this.colCurrentBalance.Width = 98;
            // 
            // panelControl18
            // 
            this.panelControl18.Controls.Add(this.txtTotalAgeing);
            this.panelControl18.Controls.Add(this.labelControl27);
            this.panelControl18.Controls.Add(this.textEdit9);
            this.panelControl18.Controls.Add(this.textEdit4);
            this.panelControl18.Controls.Add(this.textEdit3);
            this.panelControl18.Controls.Add(this.textEdit2);
            this.panelControl18.Controls.Add(this.lbl120Days);
            this.panelControl18.Controls.Add(this.lbl90Days);
            this.panelControl18.Controls.Add(this.lbl60Days);
            this.panelControl18.Controls.Add(this.lbl30Days);
            this.panelControl18.Controls.Add(this.lblCurrent);
            this.panelControl18.Controls.Add(this.txtCurrent);
            this.panelControl18.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl18.Location = new System.Drawing.Point(2, 353);
            this.panelControl18.Name = "panelControl18";
            this.panelControl18.Size = new System.Drawing.Size(658, 66);
            this.panelControl18.TabIndex = 0;
            // 
            // txtTotalAgeing
            // 
            this.txtTotalAgeing.Location = new System.Drawing.Point(536, 32);
            this.txtTotalAgeing.Name = "txtTotalAgeing";
            this.txtTotalAgeing.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.txtTotalAgeing.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtTotalAgeing.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtTotalAgeing.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalAgeing.Properties.DisplayFormat.FormatString = "{0:c2}";
            this.txtTotalAgeing.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTotalAgeing.Properties.ReadOnly = true;
            this.txtTotalAgeing.Size = new System.Drawing.Size(100, 20);
            this.txtTotalAgeing.TabIndex = 20;
            // 
            // labelControl27
            // 
            this.labelControl27.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl27.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl27.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl27.Location = new System.Drawing.Point(535, 9);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(100, 17);
            this.labelControl27.TabIndex = 19;
            this.labelControl27.Text = "Total";
            // 
            // textEdit9
            // 
            this.textEdit9.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Ageing05", true));
            this.textEdit9.Location = new System.Drawing.Point(429, 32);
            this.textEdit9.Name = "textEdit9";
            this.textEdit9.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit9.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit9.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit9.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit9.Properties.DisplayFormat.FormatString = "{0:c2}";
            this.textEdit9.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit9.Properties.ReadOnly = true;
            this.textEdit9.Size = new System.Drawing.Size(100, 20);
            this.textEdit9.TabIndex = 18;
            // 
            // textEdit4
            // 
            this.textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Ageing04", true));
            this.textEdit4.Location = new System.Drawing.Point(323, 32);
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit4.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit4.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit4.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit4.Properties.DisplayFormat.FormatString = "{0:c2}";
            this.textEdit4.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit4.Properties.ReadOnly = true;
            this.textEdit4.Size = new System.Drawing.Size(100, 20);
            this.textEdit4.TabIndex = 17;
            // 
            // textEdit3
            // 
            this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Ageing03", true));
            this.textEdit3.Location = new System.Drawing.Point(217, 32);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit3.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit3.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit3.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit3.Properties.DisplayFormat.FormatString = "{0:c2}";
            this.textEdit3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit3.Properties.ReadOnly = true;
            this.textEdit3.Size = new System.Drawing.Size(100, 20);
            this.textEdit3.TabIndex = 16;
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Ageing02", true));
            this.textEdit2.Location = new System.Drawing.Point(111, 32);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit2.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.textEdit2.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit2.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit2.Properties.DisplayFormat.FormatString = "{0:c2}";
            this.textEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit2.Properties.ReadOnly = true;
            this.textEdit2.Size = new System.Drawing.Size(100, 20);
            this.textEdit2.TabIndex = 15;
            // 
            // lbl120Days
            // 
            this.lbl120Days.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl120Days.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl120Days.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl120Days.Location = new System.Drawing.Point(430, 9);
            this.lbl120Days.Name = "lbl120Days";
            this.lbl120Days.Size = new System.Drawing.Size(100, 17);
            this.lbl120Days.TabIndex = 14;
            this.lbl120Days.Text = "120 Days+";
            // 
            // lbl90Days
            // 
            this.lbl90Days.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl90Days.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl90Days.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl90Days.Location = new System.Drawing.Point(324, 9);
            this.lbl90Days.Name = "lbl90Days";
            this.lbl90Days.Size = new System.Drawing.Size(100, 17);
            this.lbl90Days.TabIndex = 13;
            this.lbl90Days.Text = "90 Days";
            // 
            // lbl60Days
            // 
            this.lbl60Days.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl60Days.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl60Days.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl60Days.Location = new System.Drawing.Point(218, 9);
            this.lbl60Days.Name = "lbl60Days";
            this.lbl60Days.Size = new System.Drawing.Size(100, 17);
            this.lbl60Days.TabIndex = 12;
            this.lbl60Days.Text = "60 Days";
            // 
            // lbl30Days
            // 
            this.lbl30Days.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl30Days.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl30Days.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl30Days.Location = new System.Drawing.Point(111, 9);
            this.lbl30Days.Name = "lbl30Days";
            this.lbl30Days.Size = new System.Drawing.Size(100, 17);
            this.lbl30Days.TabIndex = 11;
            this.lbl30Days.Text = "30 Days";
            // 
            // lblCurrent
            // 
            this.lblCurrent.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblCurrent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblCurrent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCurrent.Location = new System.Drawing.Point(5, 9);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(100, 17);
            this.lblCurrent.TabIndex = 10;
            this.lblCurrent.Text = "Current";
            // 
            // txtCurrent
            // 
            this.txtCurrent.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Ageing01", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N2"));
            this.txtCurrent.Location = new System.Drawing.Point(5, 32);
            this.txtCurrent.Name = "txtCurrent";
            this.txtCurrent.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.txtCurrent.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtCurrent.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCurrent.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCurrent.Properties.DisplayFormat.FormatString = "{0:c2}";
            this.txtCurrent.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtCurrent.Properties.ReadOnly = true;
            this.txtCurrent.Size = new System.Drawing.Size(100, 20);
            this.txtCurrent.TabIndex = 5;
            // 
            // tpStatement
            // 
            this.tpStatement.Controls.Add(this.pnlCustStatement);
            this.tpStatement.Name = "tpStatement";
            this.tpStatement.Size = new System.Drawing.Size(662, 421);
            this.tpStatement.Text = "Statements";
            // 
            // pnlCustStatement
            // 
            this.pnlCustStatement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCustStatement.Location = new System.Drawing.Point(0, 0);
            this.pnlCustStatement.Name = "pnlCustStatement";
            this.pnlCustStatement.Padding = new System.Windows.Forms.Padding(1);
            this.pnlCustStatement.Size = new System.Drawing.Size(662, 421);
            this.pnlCustStatement.TabIndex = 0;
            // 
            // tpFinance
            // 
            this.tpFinance.Controls.Add(this.pnlFinance);
            this.tpFinance.Name = "tpFinance";
            this.tpFinance.Size = new System.Drawing.Size(662, 421);
            this.tpFinance.Text = "PeerFin";
            // 
            // pnlFinance
            // 
            this.pnlFinance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFinance.Location = new System.Drawing.Point(0, 0);
            this.pnlFinance.Name = "pnlFinance";
            this.pnlFinance.Size = new System.Drawing.Size(662, 421);
            this.pnlFinance.TabIndex = 1;
            // 
            // tpLayBy
            // 
            this.tpLayBy.Controls.Add(this.pnlLayBy);
            this.tpLayBy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tpLayBy.Name = "tpLayBy";
            this.tpLayBy.Size = new System.Drawing.Size(662, 421);
            this.tpLayBy.Text = "Lay-By";
            // 
            // pnlLayBy
            // 
            this.pnlLayBy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLayBy.Location = new System.Drawing.Point(0, 0);
            this.pnlLayBy.Name = "pnlLayBy";
            this.pnlLayBy.Size = new System.Drawing.Size(662, 421);
            this.pnlLayBy.TabIndex = 2;
            // 
            // tpLoyalty
            // 
            this.tpLoyalty.Controls.Add(this.pnlLoyalty);
            this.tpLoyalty.Name = "tpLoyalty";
            this.tpLoyalty.Size = new System.Drawing.Size(662, 421);
            this.tpLoyalty.Text = "Loyalty Status";
            // 
            // pnlLoyalty
            // 
            this.pnlLoyalty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLoyalty.Location = new System.Drawing.Point(0, 0);
            this.pnlLoyalty.Name = "pnlLoyalty";
            this.pnlLoyalty.Size = new System.Drawing.Size(662, 421);
            this.pnlLoyalty.TabIndex = 0;
            // 
            // tpLegal
            // 
            this.tpLegal.Controls.Add(this.xtbLegal);
            this.tpLegal.Name = "tpLegal";
            this.tpLegal.Size = new System.Drawing.Size(662, 421);
            this.tpLegal.Text = "Legal";
            // 
            // xtbLegal
            // 
            this.xtbLegal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtbLegal.Location = new System.Drawing.Point(0, 0);
            this.xtbLegal.Name = "xtbLegal";
            this.xtbLegal.SelectedTabPage = this.xtbLegalNotes;
            this.xtbLegal.Size = new System.Drawing.Size(662, 421);
            this.xtbLegal.TabIndex = 0;
            this.xtbLegal.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtbLegalNotes,
            this.xtbLegalStatement});
            this.xtbLegal.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtbLegal_SelectedPageChanged);
            // 
            // xtbLegalNotes
            // 
            this.xtbLegalNotes.Controls.Add(this.memoEdit3);
            this.xtbLegalNotes.Controls.Add(this.panelControl23);
            this.xtbLegalNotes.Name = "xtbLegalNotes";
            this.xtbLegalNotes.Size = new System.Drawing.Size(656, 393);
            this.xtbLegalNotes.Text = "Notes";
            // 
            // memoEdit3
            // 
            this.memoEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "LegalActionNotes", true));
            this.memoEdit3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit3.Location = new System.Drawing.Point(0, 0);
            this.memoEdit3.Name = "memoEdit3";
            this.memoEdit3.Properties.ReadOnly = true;
            this.memoEdit3.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.memoEdit3.Properties.UseReadOnlyAppearance = false;
            this.memoEdit3.Properties.WordWrap = false;
            this.memoEdit3.Size = new System.Drawing.Size(656, 308);
            this.memoEdit3.TabIndex = 2;
            // 
            // panelControl23
            // 
            this.panelControl23.Controls.Add(this.btnAddLegalNote);
            this.panelControl23.Controls.Add(this.meNewLegalNote);
            this.panelControl23.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl23.Location = new System.Drawing.Point(0, 308);
            this.panelControl23.Name = "panelControl23";
            this.panelControl23.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl23.Size = new System.Drawing.Size(656, 85);
            this.panelControl23.TabIndex = 1;
            // 
            // btnAddLegalNote
            // 
            this.btnAddLegalNote.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAddLegalNote.Image = ((System.Drawing.Image)(resources.GetObject("btnAddLegalNote.Image")));
            this.btnAddLegalNote.Location = new System.Drawing.Point(567, 4);
            this.btnAddLegalNote.Name = "btnAddLegalNote";
            this.btnAddLegalNote.Size = new System.Drawing.Size(85, 29);
            this.btnAddLegalNote.TabIndex = 3;
            this.btnAddLegalNote.Text = "Add Note ";
            this.btnAddLegalNote.Click += new System.EventHandler(this.btnAddLegalNote_Click);
            // 
            // meNewLegalNote
            // 
            this.meNewLegalNote.Dock = System.Windows.Forms.DockStyle.Left;
            this.meNewLegalNote.Location = new System.Drawing.Point(4, 4);
            this.meNewLegalNote.Name = "meNewLegalNote";
            this.meNewLegalNote.Properties.WordWrap = false;
            this.meNewLegalNote.Size = new System.Drawing.Size(563, 77);
            this.meNewLegalNote.TabIndex = 2;
            // 
            // xtbLegalStatement
            // 
            this.xtbLegalStatement.Controls.Add(this.gdStatement);
            this.xtbLegalStatement.Controls.Add(this.panelControl27);
        }


    }
}
