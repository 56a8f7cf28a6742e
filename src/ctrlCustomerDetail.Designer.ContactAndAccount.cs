/*
 * Sets layout, input limits and masks for the customer detail control's contact, address and
 * account editors, binding each editor to a bsCustomer field and attaching click handlers.
 */
namespace MiraLin
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ctrlCustomerDetail : XtraUserControl
    {
        /// <summary>
        /// Only assigns properties to existing fields, so every control must already be constructed
        /// before this runs.
        /// </summary>
        private void InitializeComponentPart2()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctrlCustomerDetail));

            // labelControl14
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new Size(70, 13);
            this.labelControl14.TabIndex = 40;
            this.labelControl14.Text = "Email Address:";

            // txtEMailAddress
            this.txtEMailAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "EmailAddress", true));
            this.txtEMailAddress.EditValue = "Name";
            this.txtEMailAddress.Location = new Point(78, 134);
            this.txtEMailAddress.Name = "txtEMailAddress";
            this.txtEMailAddress.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtEMailAddress.Properties.Appearance.Options.UseBackColor = true;
            this.txtEMailAddress.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.txtEMailAddress.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.txtEMailAddress.Properties.Mask.BeepOnError = true;
            this.txtEMailAddress.Properties.Mask.EditMask = "([0-9a-zA-Z]([\\+\\-_\\.][0-9a-zA-Z]+)*)++@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";
            this.txtEMailAddress.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtEMailAddress.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtEMailAddress.Properties.MaxLength = 100;
            this.txtEMailAddress.Properties.ValidateOnEnterKey = true;
            this.txtEMailAddress.Size = new Size(193, 20);
            this.txtEMailAddress.TabIndex = 39;

            // textEdit13
            this.textEdit13.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "TelFaxNumber", true));
            this.textEdit13.Location = new Point(139, 82);
            this.textEdit13.Name = "textEdit13";
            this.textEdit13.Properties.Appearance.BackColor = Color.GhostWhite;
            this.textEdit13.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit13.Properties.MaxLength = 20;
            this.textEdit13.Size = new Size(228, 20);
            this.textEdit13.TabIndex = 38;

            // textEdit14
            this.textEdit14.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "TelWorkNumber", true));
            this.textEdit14.Location = new Point(139, 56);
            this.textEdit14.Name = "textEdit14";
            this.textEdit14.Properties.Appearance.BackColor = Color.GhostWhite;
            this.textEdit14.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit14.Properties.MaxLength = 20;
            this.textEdit14.Size = new Size(228, 20);
            this.textEdit14.TabIndex = 37;

            // textEdit15
            this.textEdit15.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "TelHomeNumber", true));
            this.textEdit15.Location = new Point(139, 32);
            this.textEdit15.Name = "textEdit15";
            this.textEdit15.Properties.Appearance.BackColor = Color.GhostWhite;
            this.textEdit15.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit15.Properties.MaxLength = 20;
            this.textEdit15.Size = new Size(228, 20);
            this.textEdit15.TabIndex = 36;

            // labelControl13
            this.labelControl13.Location = new Point(4, 110);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new Size(61, 13);
            this.labelControl13.TabIndex = 35;
            this.labelControl13.Text = "Cell Number:";

            // labelControl12
            this.labelControl12.Location = new Point(4, 84);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new Size(22, 13);
            this.labelControl12.TabIndex = 34;
            this.labelControl12.Text = "Fax:";

            // labelControl11
            this.labelControl11.Location = new Point(4, 58);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new Size(46, 13);
            this.labelControl11.TabIndex = 33;
            this.labelControl11.Text = "Tel Work:";

            // labelControl10
            this.labelControl10.Location = new Point(4, 34);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new Size(48, 13);
            this.labelControl10.TabIndex = 32;
            this.labelControl10.Text = "Tel Home:";

            // txtCellNumber
            this.txtCellNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "TelCellNumber", true));
            this.txtCellNumber.EditValue = 0;
            this.txtCellNumber.Location = new Point(78, 108);
            this.txtCellNumber.Name = "txtCellNumber";
            this.txtCellNumber.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtCellNumber.Properties.Appearance.Options.UseBackColor = true;
            this.txtCellNumber.Properties.Mask.EditMask = "\\d{10}";
            this.txtCellNumber.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtCellNumber.Properties.MaxLength = 10;
            this.txtCellNumber.Properties.ValidateOnEnterKey = true;
            this.txtCellNumber.Size = new Size(211, 20);
            this.txtCellNumber.TabIndex = 31;

            // textEdit10
            this.textEdit10.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "TelFaxCode", true));
            this.textEdit10.Location = new Point(78, 82);
            this.textEdit10.Name = "textEdit10";
            this.textEdit10.Properties.Appearance.BackColor = Color.GhostWhite;
            this.textEdit10.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit10.Properties.MaxLength = 8;
            this.textEdit10.Size = new Size(55, 20);
            this.textEdit10.TabIndex = 30;

            // textEdit11
            this.textEdit11.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "TelWorkCode", true));
            this.textEdit11.Location = new Point(78, 56);
            this.textEdit11.Name = "textEdit11";
            this.textEdit11.Properties.Appearance.BackColor = Color.GhostWhite;
            this.textEdit11.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit11.Properties.MaxLength = 8;
            this.textEdit11.Size = new Size(55, 20);
            this.textEdit11.TabIndex = 29;

            // textEdit12
            this.textEdit12.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "TelHomeCode", true));
            this.textEdit12.Location = new Point(78, 32);
            this.textEdit12.Name = "textEdit12";
            this.textEdit12.Properties.Appearance.BackColor = Color.GhostWhite;
            this.textEdit12.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit12.Properties.MaxLength = 8;
            this.textEdit12.Size = new Size(55, 20);
            this.textEdit12.TabIndex = 28;

            // panelControl6
            this.panelControl6.Controls.Add(this.groupControl3);
            this.panelControl6.Controls.Add(this.groupControl2);
            this.panelControl6.Dock = DockStyle.Left;
            this.panelControl6.Location = new Point(2, 2);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Padding = new Padding(2);
            this.panelControl6.Size = new Size(278, 388);
            this.panelControl6.TabIndex = 2;

            // groupControl3
            this.groupControl3.Controls.Add(this.btnPostalSamePhys);
            this.groupControl3.Controls.Add(this.labelControl9);
            this.groupControl3.Controls.Add(this.txtPAddCode);
            this.groupControl3.Controls.Add(this.txtPAdd4);
            this.groupControl3.Controls.Add(this.txtPAdd3);
            this.groupControl3.Controls.Add(this.txtPAdd2);
            this.groupControl3.Controls.Add(this.txtPAdd1);
            this.groupControl3.Dock = DockStyle.Fill;
            this.groupControl3.Location = new Point(4, 175);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new Size(270, 209);
            this.groupControl3.TabIndex = 1;
            this.groupControl3.Text = "Postal Address";

            // btnPostalSamePhys
            this.btnPostalSamePhys.Image = ((Image)(resources.GetObject("btnPostalSamePhys.Image")));
            this.btnPostalSamePhys.Location = new Point(106, 165);
            this.btnPostalSamePhys.Name = "btnPostalSamePhys";
            this.btnPostalSamePhys.Size = new Size(152, 19);
            this.btnPostalSamePhys.TabIndex = 35;
            this.btnPostalSamePhys.Text = "Same as Physical";
            ((BaseControl)this.btnPostalSamePhys).ToolTip = "Copy Physical Address ";
            this.btnPostalSamePhys.Click += new EventHandler(this.btnPostalSamePhys_Click);

            // labelControl9
            this.labelControl9.Location = new Point(106, 132);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new Size(57, 13);
            this.labelControl9.TabIndex = 34;
            this.labelControl9.Text = "Postal Code";

            // txtPAddCode
            this.txtPAddCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "PostalAddressCode", true));
            this.txtPAddCode.Location = new Point(7, 130);
            this.txtPAddCode.Name = "txtPAddCode";
            this.txtPAddCode.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtPAddCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtPAddCode.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtPAddCode.Properties.MaxLength = 20;
            this.txtPAddCode.Size = new Size(93, 20);
            this.txtPAddCode.TabIndex = 33;

            // txtPAdd4
            this.txtPAdd4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "PostalAddress4", true));
            this.txtPAdd4.Location = new Point(7, 104);
            this.txtPAdd4.Name = "txtPAdd4";
            this.txtPAdd4.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtPAdd4.Properties.Appearance.Options.UseBackColor = true;
            this.txtPAdd4.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtPAdd4.Properties.MaxLength = 30;
            this.txtPAdd4.Size = new Size(251, 20);
            this.txtPAdd4.TabIndex = 32;

            // txtPAdd3
            this.txtPAdd3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "PostalAddress3", true));
            this.txtPAdd3.Location = new Point(7, 78);
            this.txtPAdd3.Name = "txtPAdd3";
            this.txtPAdd3.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtPAdd3.Properties.Appearance.Options.UseBackColor = true;
            this.txtPAdd3.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtPAdd3.Properties.MaxLength = 30;
            this.txtPAdd3.Size = new Size(251, 20);
            this.txtPAdd3.TabIndex = 31;

            // txtPAdd2
            this.txtPAdd2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "PostalAddress2", true));
            this.txtPAdd2.Location = new Point(7, 52);
            this.txtPAdd2.Name = "txtPAdd2";
            this.txtPAdd2.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtPAdd2.Properties.Appearance.Options.UseBackColor = true;
            this.txtPAdd2.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtPAdd2.Properties.MaxLength = 30;
            this.txtPAdd2.Size = new Size(251, 20);
            this.txtPAdd2.TabIndex = 30;

            // txtPAdd1
            this.txtPAdd1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "PostalAddress1", true));
            this.txtPAdd1.Location = new Point(7, 28);
            this.txtPAdd1.Name = "txtPAdd1";
            this.txtPAdd1.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtPAdd1.Properties.Appearance.Options.UseBackColor = true;
            this.txtPAdd1.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtPAdd1.Properties.MaxLength = 30;
            this.txtPAdd1.Size = new Size(251, 20);
            this.txtPAdd1.TabIndex = 29;

            // groupControl2
            this.groupControl2.Controls.Add(this.btnUpdateNameAddress);
            this.groupControl2.Controls.Add(this.labelControl8);
            this.groupControl2.Controls.Add(this.txtAddCode);
            this.groupControl2.Controls.Add(this.txtAdd4);
            this.groupControl2.Controls.Add(this.txtAdd3);
            this.groupControl2.Controls.Add(this.txtAdd2);
            this.groupControl2.Controls.Add(this.txtAdd1);
            this.groupControl2.Dock = DockStyle.Top;
            this.groupControl2.Location = new Point(4, 4);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(270, 171);
            this.groupControl2.TabIndex = 0;
            this.groupControl2.Text = "Physical Address";

            // btnUpdateNameAddress
            this.btnUpdateNameAddress.Image = ((Image)(resources.GetObject("btnUpdateNameAddress.Image")));
            this.btnUpdateNameAddress.Location = new Point(187, 134);
            this.btnUpdateNameAddress.Name = "btnUpdateNameAddress";
            this.btnUpdateNameAddress.Size = new Size(71, 19);
            this.btnUpdateNameAddress.TabIndex = 31;
            this.btnUpdateNameAddress.Text = "Update";
            ((BaseControl)this.btnUpdateNameAddress).ToolTip = "Update Customer Name and Address on All Documents";
            this.btnUpdateNameAddress.Click += new EventHandler(this.btnUpdateNameAddress_Click);

            // labelControl8
            this.labelControl8.Location = new Point(106, 137);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new Size(57, 13);
            this.labelControl8.TabIndex = 29;
            this.labelControl8.Text = "Postal Code";

            // txtAddCode
            this.txtAddCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "AddressCode", true));
            this.txtAddCode.Location = new Point(7, 133);
            this.txtAddCode.Name = "txtAddCode";
            this.txtAddCode.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtAddCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtAddCode.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtAddCode.Properties.MaxLength = 20;
            this.txtAddCode.Size = new Size(93, 20);
            this.txtAddCode.TabIndex = 28;

            // txtAdd4
            this.txtAdd4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Address4", true));
            this.txtAdd4.Location = new Point(7, 108);
            this.txtAdd4.Name = "txtAdd4";
            this.txtAdd4.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtAdd4.Properties.Appearance.Options.UseBackColor = true;
            this.txtAdd4.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtAdd4.Properties.MaxLength = 200;
            this.txtAdd4.Size = new Size(251, 20);
            this.txtAdd4.TabIndex = 27;

            // txtAdd3
            this.txtAdd3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Address3", true));
            this.txtAdd3.Location = new Point(7, 82);
            this.txtAdd3.Name = "txtAdd3";
            this.txtAdd3.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtAdd3.Properties.Appearance.Options.UseBackColor = true;
            this.txtAdd3.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtAdd3.Properties.MaxLength = 200;
            this.txtAdd3.Size = new Size(251, 20);
            this.txtAdd3.TabIndex = 26;

            // txtAdd2
            this.txtAdd2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Address2", true));
            this.txtAdd2.Location = new Point(7, 56);
            this.txtAdd2.Name = "txtAdd2";
            this.txtAdd2.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtAdd2.Properties.Appearance.Options.UseBackColor = true;
            this.txtAdd2.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtAdd2.Properties.MaxLength = 200;
            this.txtAdd2.Size = new Size(251, 20);
            this.txtAdd2.TabIndex = 25;

            // txtAdd1
            this.txtAdd1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Address1", true));
            this.txtAdd1.Location = new Point(7, 32);
            this.txtAdd1.Name = "txtAdd1";
            this.txtAdd1.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtAdd1.Properties.Appearance.Options.UseBackColor = true;
            this.txtAdd1.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtAdd1.Properties.MaxLength = 200;
            this.txtAdd1.Size = new Size(251, 20);
            this.txtAdd1.TabIndex = 24;

            // panelControl5
            this.panelControl5.Controls.Add(this.btnNewLegal);
            this.panelControl5.Controls.Add(this.btnAddInsurance);
            this.panelControl5.Controls.Add(this.btnnewInvoice);
            this.panelControl5.Controls.Add(this.btnNewQuote);
            this.panelControl5.Controls.Add(this.btnNewJobcard);
            this.panelControl5.Controls.Add(this.btnNewBackOrder);
            this.panelControl5.Controls.Add(this.btnNewTask);
            this.panelControl5.Dock = DockStyle.Bottom;
            this.panelControl5.Location = new Point(2, 390);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Padding = new Padding(3, 2, 3, 2);
            this.panelControl5.Size = new Size(658, 30);
            this.panelControl5.TabIndex = 1;

            // btnNewLegal
            this.btnNewLegal.Image = ((Image)(resources.GetObject("btnNewLegal.Image")));
            this.btnNewLegal.Location = new Point(487, 6);
            this.btnNewLegal.Name = "btnNewLegal";
            this.btnNewLegal.Size = new Size(83, 21);
            this.btnNewLegal.TabIndex = 28;
            this.btnNewLegal.Text = "New Legal";
            this.btnNewLegal.Click += new EventHandler(this.btnNewLegal_Click);

            // btnAddInsurance
            this.btnAddInsurance.Dock = DockStyle.Right;
            this.btnAddInsurance.Image = ((Image)(resources.GetObject("btnAddInsurance.Image")));
            this.btnAddInsurance.Location = new Point(573, 4);
            this.btnAddInsurance.Margin = new Padding(3, 2, 3, 2);
            this.btnAddInsurance.Name = "btnAddInsurance";
            this.btnAddInsurance.Padding = new Padding(4);
            this.btnAddInsurance.Size = new Size(80, 22);
            this.btnAddInsurance.TabIndex = 27;
            this.btnAddInsurance.Text = "RifleSure";
            this.btnAddInsurance.Click += new EventHandler(this.btnAddInsurance_Click);

            // btnnewInvoice
            this.btnnewInvoice.Image = ((Image)(resources.GetObject("btnnewInvoice.Image")));
            this.btnnewInvoice.Location = new Point(392, 6);
            this.btnnewInvoice.Name = "btnnewInvoice";
            this.btnnewInvoice.Size = new Size(90, 21);
            this.btnnewInvoice.TabIndex = 26;
            this.btnnewInvoice.Text = "New Invoice";
            this.btnnewInvoice.Click += new EventHandler(this.btnnewInvoice_Click);

            // btnNewQuote
            this.btnNewQuote.Image = ((Image)(resources.GetObject("btnNewQuote.Image")));
            this.btnNewQuote.Location = new Point(296, 6);
            this.btnNewQuote.Name = "btnNewQuote";
            this.btnNewQuote.Size = new Size(90, 21);
            this.btnNewQuote.TabIndex = 25;
            this.btnNewQuote.Text = "New Quote";
            this.btnNewQuote.Click += new EventHandler(this.btnNewQuote_Click);

            // btnNewJobcard
            this.btnNewJobcard.Image = ((Image)(resources.GetObject("btnNewJobcard.Image")));
            this.btnNewJobcard.Location = new Point(200, 6);
            this.btnNewJobcard.Name = "btnNewJobcard";
            this.btnNewJobcard.Size = new Size(90, 21);
            this.btnNewJobcard.TabIndex = 24;
            this.btnNewJobcard.Text = "New Jobcard";
            this.btnNewJobcard.Click += new EventHandler(this.btnNewJobcard_Click);

            // btnNewBackOrder
            this.btnNewBackOrder.Image = ((Image)(resources.GetObject("btnNewBackOrder.Image")));
            this.btnNewBackOrder.Location = new Point(87, 6);
            this.btnNewBackOrder.Name = "btnNewBackOrder";
            this.btnNewBackOrder.Size = new Size(107, 21);
            this.btnNewBackOrder.TabIndex = 23;
            this.btnNewBackOrder.Text = "New Backorder";
            this.btnNewBackOrder.Click += new EventHandler(this.btnNewBackOrder_Click);

            // btnNewTask
            this.btnNewTask.Image = ((Image)(resources.GetObject("btnNewTask.Image")));
            this.btnNewTask.Location = new Point(4, 6);
            this.btnNewTask.Name = "btnNewTask";
            this.btnNewTask.Size = new Size(77, 21);
            this.btnNewTask.TabIndex = 22;
            this.btnNewTask.Text = "New Task";
            this.btnNewTask.Click += new EventHandler(this.btnNewTask_Click);

            // tpAccountInfo
            this.tpAccountInfo.Controls.Add(this.panelControl8);
            this.tpAccountInfo.Name = "tpAccountInfo";
            this.tpAccountInfo.Size = new Size(662, 421);
            this.tpAccountInfo.Text = "Account Info";

            // panelControl8
            this.panelControl8.Controls.Add(this.panelControl12);
            this.panelControl8.Controls.Add(this.panelControl11);
            this.panelControl8.Controls.Add(this.panelControl10);
            this.panelControl8.Controls.Add(this.panelControl9);
            this.panelControl8.Dock = DockStyle.Fill;
            this.panelControl8.Location = new Point(0, 0);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new Size(662, 421);
            this.panelControl8.TabIndex = 0;

            // panelControl12
            this.panelControl12.Controls.Add(this.groupControl9);
            this.panelControl12.Dock = DockStyle.Fill;
            this.panelControl12.Location = new Point(474, 2);
            this.panelControl12.Name = "panelControl12";
            this.panelControl12.Padding = new Padding(2);
            this.panelControl12.Size = new Size(186, 270);
            this.panelControl12.TabIndex = 3;

            // groupControl9
            this.groupControl9.Controls.Add(this.checkEdit3);
            this.groupControl9.Controls.Add(this.checkEdit2);
            this.groupControl9.Controls.Add(this.leUserList);
            this.groupControl9.Controls.Add(this.checkEdit13);
            this.groupControl9.Controls.Add(this.labelControl28);
            this.groupControl9.Controls.Add(this.checkEdit12);
            this.groupControl9.Controls.Add(this.chkStatement);
            this.groupControl9.Controls.Add(this.chkChargeInterest);
            this.groupControl9.Dock = DockStyle.Fill;
            this.groupControl9.Location = new Point(4, 4);
            this.groupControl9.Name = "groupControl9";
            this.groupControl9.Size = new Size(178, 262);
            this.groupControl9.TabIndex = 0;
            this.groupControl9.Text = "Preferences";

            // checkEdit3
            this.checkEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "AllowMarketing", true));
            this.checkEdit3.Location = new Point(18, 150);
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = "Allow Marketing";
            this.checkEdit3.Size = new Size(124, 19);
            this.checkEdit3.TabIndex = 34;

            // checkEdit2
            this.checkEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "AllowLoyalty", true));
            this.checkEdit2.Location = new Point(18, 125);
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "Allow Loyalty";
            this.checkEdit2.Size = new Size(124, 19);
            this.checkEdit2.TabIndex = 33;

            // leUserList
            this.leUserList.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Salesman", true));
            this.leUserList.EditValue = "None";
            this.leUserList.Location = new Point(17, 217);
            this.leUserList.Name = "leUserList";
            this.leUserList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.leUserList.Properties.DataSource = this.bsUserList;
            this.leUserList.Properties.DisplayMember = "Username";
            this.leUserList.Properties.ValueMember = "Username";
            this.leUserList.Size = new Size(113, 20);
            this.leUserList.TabIndex = 7;

            // bsUserList
            this.bsUserList.DataSource = typeof(MelvinixDataLib.Users.UserList);

            // checkEdit13
            this.checkEdit13.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "SMSNotify", true));
            this.checkEdit13.Location = new Point(18, 100);
            this.checkEdit13.Name = "checkEdit13";
            this.checkEdit13.Properties.Caption = "SMS Notification";
            this.checkEdit13.Size = new Size(124, 19);
            this.checkEdit13.TabIndex = 6;

            // labelControl28
            this.labelControl28.Location = new Point(18, 195);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new Size(100, 13);
            this.labelControl28.TabIndex = 32;
            this.labelControl28.Text = "Default Salesperson:";

            // checkEdit12
            this.checkEdit12.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "EMNotify", true));
            this.checkEdit12.Location = new Point(18, 75);
            this.checkEdit12.Name = "checkEdit12";
            this.checkEdit12.Properties.Caption = "Email Notification";
            this.checkEdit12.Size = new Size(124, 19);
            this.checkEdit12.TabIndex = 5;

            // chkStatement
            this.chkStatement.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "PrintStatement", true));
            this.chkStatement.Location = new Point(18, 49);
            this.chkStatement.Name = "chkStatement";
            this.chkStatement.Properties.Caption = "Print Statement";
            this.chkStatement.Size = new Size(124, 19);
            this.chkStatement.TabIndex = 4;

            // chkChargeInterest
            this.chkChargeInterest.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "ChargeInterest", true));
            this.chkChargeInterest.Location = new Point(18, 24);
            this.chkChargeInterest.Name = "chkChargeInterest";
            this.chkChargeInterest.Properties.Caption = "Charge Interest";
            this.chkChargeInterest.Size = new Size(124, 19);
            this.chkChargeInterest.TabIndex = 3;

            // panelControl11
            this.panelControl11.Controls.Add(this.groupControl8);
            this.panelControl11.Dock = DockStyle.Left;
            this.panelControl11.Location = new Point(263, 2);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Padding = new Padding(2);
            this.panelControl11.Size = new Size(211, 270);
            this.panelControl11.TabIndex = 2;

            // groupControl8
            this.groupControl8.Controls.Add(this.btnCheckFALicenseApp);
            this.groupControl8.Controls.Add(this.btnUpdateCreditB);
            this.groupControl8.Controls.Add(this.labelControl26);
            this.groupControl8.Controls.Add(this.txtCreditBalance);
            this.groupControl8.Controls.Add(this.labelControl25);
            this.groupControl8.Controls.Add(this.txtCreditLimit);
            this.groupControl8.Controls.Add(this.cmbPaymentTerms);
            this.groupControl8.Controls.Add(this.spinEdit1);
            this.groupControl8.Controls.Add(this.chkEnforceCL);
            this.groupControl8.Controls.Add(this.labelControl24);
            this.groupControl8.Controls.Add(this.labelControl23);
            this.groupControl8.Dock = DockStyle.Fill;
            this.groupControl8.Location = new Point(4, 4);
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.Size = new Size(203, 262);
            this.groupControl8.TabIndex = 0;
            this.groupControl8.Text = "Terms";

            // btnCheckFALicenseApp
            this.btnCheckFALicenseApp.Image = ((Image)(resources.GetObject("btnCheckFALicenseApp.Image")));
            this.btnCheckFALicenseApp.Location = new Point(8, 237);
            this.btnCheckFALicenseApp.Name = "btnCheckFALicenseApp";
            this.btnCheckFALicenseApp.Size = new Size(159, 19);
            this.btnCheckFALicenseApp.TabIndex = 30;
            this.btnCheckFALicenseApp.Text = "Check FA License App";
            this.btnCheckFALicenseApp.Click += new EventHandler(this.btnCheckFALicenseApp_Click);

            // btnUpdateCreditB
            this.btnUpdateCreditB.Image = ((Image)(resources.GetObject("btnUpdateCreditB.Image")));
            this.btnUpdateCreditB.Location = new Point(123, 165);
            this.btnUpdateCreditB.Name = "btnUpdateCreditB";
            this.btnUpdateCreditB.Size = new Size(71, 19);
            this.btnUpdateCreditB.TabIndex = 29;
            this.btnUpdateCreditB.Text = "Update";
            ((BaseControl)this.btnUpdateCreditB).ToolTip = "Update Credit Limit and Credit Balance";
            this.btnUpdateCreditB.Click += new EventHandler(this.btnUpdateCreditB_Click);

            // labelControl26
            this.labelControl26.Location = new Point(29, 134);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new Size(73, 13);
            this.labelControl26.TabIndex = 28;
            this.labelControl26.Text = "Credit Balance:";

            // txtCreditBalance
            this.txtCreditBalance.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "CreditBalance", true));
            this.txtCreditBalance.EditValue = "0.00";
            this.txtCreditBalance.Location = new Point(108, 131);
            this.txtCreditBalance.Name = "txtCreditBalance";
            this.txtCreditBalance.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCreditBalance.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.txtCreditBalance.Properties.EditFormat.FormatString = "{0:N2}";
            this.txtCreditBalance.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.txtCreditBalance.Properties.Mask.EditMask = "n";
            this.txtCreditBalance.Properties.Mask.MaskType = MaskType.Numeric;
            this.txtCreditBalance.Properties.MaxLength = 80;
            this.txtCreditBalance.Size = new Size(86, 20);
            this.txtCreditBalance.TabIndex = 27;

            // labelControl25
            this.labelControl25.Location = new Point(45, 108);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new Size(57, 13);
            this.labelControl25.TabIndex = 26;
            this.labelControl25.Text = "Credit Limit:";

            // txtCreditLimit
            this.txtCreditLimit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "CreditLimit", true, DataSourceUpdateMode.OnValidation, "0", "N2"));
            this.txtCreditLimit.EditValue = "0.00";
            this.txtCreditLimit.Location = new Point(108, 105);
            this.txtCreditLimit.Name = "txtCreditLimit";
            this.txtCreditLimit.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCreditLimit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.txtCreditLimit.Properties.EditFormat.FormatString = "{0:N2}";
            this.txtCreditLimit.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.txtCreditLimit.Properties.Mask.EditMask = "n";
            this.txtCreditLimit.Properties.Mask.MaskType = MaskType.Numeric;
            this.txtCreditLimit.Properties.MaxLength = 80;
            this.txtCreditLimit.Size = new Size(86, 20);
            this.txtCreditLimit.TabIndex = 25;

            // cmbPaymentTerms
            this.cmbPaymentTerms.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "PaymentTerms", true));
            this.cmbPaymentTerms.Location = new Point(108, 27);
            this.cmbPaymentTerms.Name = "cmbPaymentTerms";
            this.cmbPaymentTerms.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cmbPaymentTerms.Properties.Items.AddRange(new object[] { "0", "30", "60", "90" });
            this.cmbPaymentTerms.Size = new Size(86, 20);
            this.cmbPaymentTerms.TabIndex = 24;

            // spinEdit1
            this.spinEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Discount", true, DataSourceUpdateMode.OnValidation, "0", "N1"));
            this.spinEdit1.EditValue = new decimal(0);
            this.spinEdit1.Location = new Point(108, 52);
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.spinEdit1.Size = new Size(86, 20);
            this.spinEdit1.TabIndex = 23;

            // chkEnforceCL
            this.chkEnforceCL.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "EnforceCreditLimit", true));
            this.chkEnforceCL.Location = new Point(6, 79);
            this.chkEnforceCL.Name = "chkEnforceCL";
            this.chkEnforceCL.Properties.Caption = "Enforce Credit Limit:";
            this.chkEnforceCL.Properties.GlyphAlignment = HorzAlignment.Far;
            this.chkEnforceCL.Size = new Size(119, 19);
            this.chkEnforceCL.TabIndex = 22;

            // labelControl24
            this.labelControl24.Location = new Point(57, 55);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new Size(45, 13);
            this.labelControl24.TabIndex = 15;
            this.labelControl24.Text = "Discount:";

            // labelControl23
            this.labelControl23.Location = new Point(24, 30);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new Size(78, 13);
            this.labelControl23.TabIndex = 14;
            this.labelControl23.Text = "Payment Terms:";

            // panelControl10
            this.panelControl10.Controls.Add(this.grpLegal);
            this.panelControl10.Dock = DockStyle.Bottom;
            this.panelControl10.Location = new Point(263, 272);
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Padding = new Padding(2);
            this.panelControl10.Size = new Size(397, 147);
            this.panelControl10.TabIndex = 1;

            // grpLegal
            this.grpLegal.Controls.Add(this.btnMailLegal);
            this.grpLegal.Controls.Add(this.chkLegalActionTaken);
            this.grpLegal.Controls.Add(this.labelControl30);
            this.grpLegal.Controls.Add(this.labelControl29);
            this.grpLegal.Controls.Add(this.dtplegalActDate);
            this.grpLegal.Controls.Add(this.btnUpdatelegalAction);
            this.grpLegal.Dock = DockStyle.Fill;
            this.grpLegal.Location = new Point(4, 4);
            this.grpLegal.Name = "grpLegal";
            this.grpLegal.Padding = new Padding(5);
            this.grpLegal.Size = new Size(389, 139);
            this.grpLegal.TabIndex = 0;
            this.grpLegal.Text = "Legal Action";

            // btnMailLegal
            this.btnMailLegal.Image = ((Image)(resources.GetObject("btnMailLegal.Image")));
            this.btnMailLegal.Location = new Point(147, 23);
            this.btnMailLegal.Name = "btnMailLegal";
            this.btnMailLegal.Size = new Size(68, 23);
            this.btnMailLegal.TabIndex = 5;
            this.btnMailLegal.Text = "e-Mail";
            this.btnMailLegal.Click += new EventHandler(this.btnMailLegal_Click);

            // chkLegalActionTaken
            this.chkLegalActionTaken.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "LegalActionTaken", true));
            this.chkLegalActionTaken.Location = new Point(268, 25);
            this.chkLegalActionTaken.Name = "chkLegalActionTaken";
            this.chkLegalActionTaken.Properties.Caption = "Legal Action Taken";
            this.chkLegalActionTaken.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.chkLegalActionTaken.Properties.ReadOnly = true;
            this.chkLegalActionTaken.Size = new Size(111, 19);
            this.chkLegalActionTaken.TabIndex = 4;
            this.chkLegalActionTaken.CheckedChanged += new EventHandler(this.chkLegalActionTaken_CheckedChanged);

            // labelControl30
            this.labelControl30.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl30.Dock = DockStyle.Bottom;
            this.labelControl30.Location = new Point(7, 106);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new Size(375, 26);
            this.labelControl30.TabIndex = 3;
            this.labelControl30.Text = "Legal Action will remove this customer from normal business activities and transfer it to the legal department for legal action. ";

            // labelControl29
            this.labelControl29.Location = new Point(13, 62);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new Size(84, 13);
            this.labelControl29.TabIndex = 2;
            this.labelControl29.Text = "Legal Action Date";

            // dtplegalActDate
            this.dtplegalActDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "LegalActionDate", true));
            this.dtplegalActDate.EditValue = null;
            this.dtplegalActDate.Location = new Point(103, 59);
            this.dtplegalActDate.MenuManager = this.barManager1;
            this.dtplegalActDate.Name = "dtplegalActDate";
            this.dtplegalActDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dtplegalActDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dtplegalActDate.Size = new Size(100, 20);
            this.dtplegalActDate.TabIndex = 1;

            // barManager1
            barManager1.DockControls.Add(barDockControl5);
            barManager1.DockControls.Add(barDockControl6);
            barManager1.DockControls.Add(barDockControl7);
            barManager1.DockControls.Add(barDockControl8);
            barManager1.Form = this;
            barManager1.MaxItemId = 0;

            // barDockControl5
            this.barDockControl5.CausesValidation = false;
            this.barDockControl5.Dock = DockStyle.Top;
            this.barDockControl5.Location = new Point(0, 0);
            this.barDockControl5.Size = new Size(676, 0);

            // barDockControl6
            this.barDockControl6.CausesValidation = false;
            this.barDockControl6.Dock = DockStyle.Bottom;
            this.barDockControl6.Location = new Point(0, 583);
            this.barDockControl6.Size = new Size(676, 0);

            // barDockControl7
            this.barDockControl7.CausesValidation = false;
            this.barDockControl7.Dock = DockStyle.Left;
            this.barDockControl7.Location = new Point(0, 0);
            this.barDockControl7.Size = new Size(0, 583);

            // barDockControl8
            this.barDockControl8.CausesValidation = false;
            this.barDockControl8.Dock = DockStyle.Right;
            this.barDockControl8.Location = new Point(676, 0);
            this.barDockControl8.Size = new Size(0, 583);

            // btnUpdatelegalAction
            this.btnUpdatelegalAction.Image = ((Image)(resources.GetObject("btnUpdatelegalAction.Image")));
            this.btnUpdatelegalAction.Location = new Point(8, 23);
            this.btnUpdatelegalAction.Name = "btnUpdatelegalAction";
            this.btnUpdatelegalAction.Size = new Size(123, 23);
            this.btnUpdatelegalAction.TabIndex = 0;
            this.btnUpdatelegalAction.Text = "Transfer to Legal";
            this.btnUpdatelegalAction.Click += new EventHandler(this.btnUpdatelegalAction_Click);

            // panelControl9
            this.panelControl9.Controls.Add(this.groupControl6);
            this.panelControl9.Dock = DockStyle.Left;
            this.panelControl9.Location = new Point(2, 2);
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Padding = new Padding(2);
            this.panelControl9.Size = new Size(261, 417);
            this.panelControl9.TabIndex = 0;

            // groupControl6
            this.groupControl6.Controls.Add(this.checkEdit4);
            this.groupControl6.Controls.Add(this.chkAllowConsignment);
            this.groupControl6.Controls.Add(this.cmbBank);
            this.groupControl6.Controls.Add(this.labelControl33);
            this.groupControl6.Controls.Add(this.labelControl34);
            this.groupControl6.Controls.Add(this.textEdit1);
            this.groupControl6.Controls.Add(this.textEdit5);
            this.groupControl6.Controls.Add(this.labelControl35);
            this.groupControl6.Controls.Add(this.chkLicense);
            this.groupControl6.Controls.Add(this.txtLicense);
            this.groupControl6.Controls.Add(this.cmbAccountType);
            this.groupControl6.Controls.Add(this.labelControl21);
            this.groupControl6.Controls.Add(this.labelControl36);
            this.groupControl6.Controls.Add(this.dateEdit1);
            this.groupControl6.Controls.Add(this.btnUpdateVATNumber);
            this.groupControl6.Controls.Add(this.labelControl22);
            this.groupControl6.Controls.Add(this.labelControl20);
            this.groupControl6.Controls.Add(this.txtComReg);
            this.groupControl6.Controls.Add(this.chkVat);
        }
    }
}
