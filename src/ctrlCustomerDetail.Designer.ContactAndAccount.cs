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
        /// Binds editors to bsCustomer properties by name string, so renaming a property means
        /// updating these strings.
        /// </summary>
        private void InitializeComponentPart2()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctrlCustomerDetail));

            // labelControl14
            ((Control)this.labelControl14).Name = "labelControl14";
            ((Control)this.labelControl14).Size = new Size(70, 13);
            ((Control)this.labelControl14).TabIndex = 40;
            ((Control)this.labelControl14).Text = "Email Address:";

            // txtEMailAddress
            ((Control)this.txtEMailAddress).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "EmailAddress", true));
            this.txtEMailAddress.EditValue = "Name";
            ((Control)this.txtEMailAddress).Location = new Point(78, 134);
            ((Control)this.txtEMailAddress).Name = "txtEMailAddress";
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
            ((Control)this.txtEMailAddress).Size = new Size(193, 20);
            ((Control)this.txtEMailAddress).TabIndex = 39;

            // textEdit13
            ((Control)this.textEdit13).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "TelFaxNumber", true));
            ((Control)this.textEdit13).Location = new Point(139, 82);
            ((Control)this.textEdit13).Name = "textEdit13";
            this.textEdit13.Properties.Appearance.BackColor = Color.GhostWhite;
            this.textEdit13.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit13.Properties.MaxLength = 20;
            ((Control)this.textEdit13).Size = new Size(228, 20);
            ((Control)this.textEdit13).TabIndex = 38;

            // textEdit14
            ((Control)this.textEdit14).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "TelWorkNumber", true));
            ((Control)this.textEdit14).Location = new Point(139, 56);
            ((Control)this.textEdit14).Name = "textEdit14";
            this.textEdit14.Properties.Appearance.BackColor = Color.GhostWhite;
            this.textEdit14.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit14.Properties.MaxLength = 20;
            ((Control)this.textEdit14).Size = new Size(228, 20);
            ((Control)this.textEdit14).TabIndex = 37;

            // textEdit15
            ((Control)this.textEdit15).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "TelHomeNumber", true));
            ((Control)this.textEdit15).Location = new Point(139, 32);
            ((Control)this.textEdit15).Name = "textEdit15";
            this.textEdit15.Properties.Appearance.BackColor = Color.GhostWhite;
            this.textEdit15.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit15.Properties.MaxLength = 20;
            ((Control)this.textEdit15).Size = new Size(228, 20);
            ((Control)this.textEdit15).TabIndex = 36;

            // labelControl13
            ((Control)this.labelControl13).Location = new Point(4, 110);
            ((Control)this.labelControl13).Name = "labelControl13";
            ((Control)this.labelControl13).Size = new Size(61, 13);
            ((Control)this.labelControl13).TabIndex = 35;
            ((Control)this.labelControl13).Text = "Cell Number:";

            // labelControl12
            ((Control)this.labelControl12).Location = new Point(4, 84);
            ((Control)this.labelControl12).Name = "labelControl12";
            ((Control)this.labelControl12).Size = new Size(22, 13);
            ((Control)this.labelControl12).TabIndex = 34;
            ((Control)this.labelControl12).Text = "Fax:";

            // labelControl11
            ((Control)this.labelControl11).Location = new Point(4, 58);
            ((Control)this.labelControl11).Name = "labelControl11";
            ((Control)this.labelControl11).Size = new Size(46, 13);
            ((Control)this.labelControl11).TabIndex = 33;
            ((Control)this.labelControl11).Text = "Tel Work:";

            // labelControl10
            ((Control)this.labelControl10).Location = new Point(4, 34);
            ((Control)this.labelControl10).Name = "labelControl10";
            ((Control)this.labelControl10).Size = new Size(48, 13);
            ((Control)this.labelControl10).TabIndex = 32;
            ((Control)this.labelControl10).Text = "Tel Home:";

            // txtCellNumber
            ((Control)this.txtCellNumber).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "TelCellNumber", true));
            this.txtCellNumber.EditValue = 0;
            ((Control)this.txtCellNumber).Location = new Point(78, 108);
            ((Control)this.txtCellNumber).Name = "txtCellNumber";
            this.txtCellNumber.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtCellNumber.Properties.Appearance.Options.UseBackColor = true;
            this.txtCellNumber.Properties.Mask.EditMask = "\\d{10}";
            this.txtCellNumber.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtCellNumber.Properties.MaxLength = 10;
            this.txtCellNumber.Properties.ValidateOnEnterKey = true;
            ((Control)this.txtCellNumber).Size = new Size(211, 20);
            ((Control)this.txtCellNumber).TabIndex = 31;

            // textEdit10
            ((Control)this.textEdit10).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "TelFaxCode", true));
            ((Control)this.textEdit10).Location = new Point(78, 82);
            ((Control)this.textEdit10).Name = "textEdit10";
            this.textEdit10.Properties.Appearance.BackColor = Color.GhostWhite;
            this.textEdit10.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit10.Properties.MaxLength = 8;
            ((Control)this.textEdit10).Size = new Size(55, 20);
            ((Control)this.textEdit10).TabIndex = 30;

            // textEdit11
            ((Control)this.textEdit11).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "TelWorkCode", true));
            ((Control)this.textEdit11).Location = new Point(78, 56);
            ((Control)this.textEdit11).Name = "textEdit11";
            this.textEdit11.Properties.Appearance.BackColor = Color.GhostWhite;
            this.textEdit11.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit11.Properties.MaxLength = 8;
            ((Control)this.textEdit11).Size = new Size(55, 20);
            ((Control)this.textEdit11).TabIndex = 29;

            // textEdit12
            ((Control)this.textEdit12).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "TelHomeCode", true));
            ((Control)this.textEdit12).Location = new Point(78, 32);
            ((Control)this.textEdit12).Name = "textEdit12";
            this.textEdit12.Properties.Appearance.BackColor = Color.GhostWhite;
            this.textEdit12.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit12.Properties.MaxLength = 8;
            ((Control)this.textEdit12).Size = new Size(55, 20);
            ((Control)this.textEdit12).TabIndex = 28;

            // panelControl6
            ((Control)this.panelControl6).Controls.Add((Control)this.groupControl3);
            ((Control)this.panelControl6).Controls.Add((Control)this.groupControl2);
            ((Control)this.panelControl6).Dock = DockStyle.Left;
            ((Control)this.panelControl6).Location = new Point(2, 2);
            ((Control)this.panelControl6).Name = "panelControl6";
            ((Control)this.panelControl6).Padding = new Padding(2);
            ((Control)this.panelControl6).Size = new Size(278, 388);
            ((Control)this.panelControl6).TabIndex = 2;

            // groupControl3
            ((Control)this.groupControl3).Controls.Add((Control)this.btnPostalSamePhys);
            ((Control)this.groupControl3).Controls.Add((Control)this.labelControl9);
            ((Control)this.groupControl3).Controls.Add((Control)this.txtPAddCode);
            ((Control)this.groupControl3).Controls.Add((Control)this.txtPAdd4);
            ((Control)this.groupControl3).Controls.Add((Control)this.txtPAdd3);
            ((Control)this.groupControl3).Controls.Add((Control)this.txtPAdd2);
            ((Control)this.groupControl3).Controls.Add((Control)this.txtPAdd1);
            ((Control)this.groupControl3).Dock = DockStyle.Fill;
            ((Control)this.groupControl3).Location = new Point(4, 175);
            ((Control)this.groupControl3).Name = "groupControl3";
            ((Control)this.groupControl3).Size = new Size(270, 209);
            ((Control)this.groupControl3).TabIndex = 1;
            ((Control)this.groupControl3).Text = "Postal Address";

            // btnPostalSamePhys
            this.btnPostalSamePhys.Image = ((Image)(resources.GetObject("btnPostalSamePhys.Image")));
            ((Control)this.btnPostalSamePhys).Location = new Point(106, 165);
            ((Control)this.btnPostalSamePhys).Name = "btnPostalSamePhys";
            ((Control)this.btnPostalSamePhys).Size = new Size(152, 19);
            ((Control)this.btnPostalSamePhys).TabIndex = 35;
            ((Control)this.btnPostalSamePhys).Text = "Same as Physical";
            ((BaseControl)this.btnPostalSamePhys).ToolTip = "Copy Physical Address ";
            ((Control)this.btnPostalSamePhys).Click += new EventHandler(this.btnPostalSamePhys_Click);

            // labelControl9
            ((Control)this.labelControl9).Location = new Point(106, 132);
            ((Control)this.labelControl9).Name = "labelControl9";
            ((Control)this.labelControl9).Size = new Size(57, 13);
            ((Control)this.labelControl9).TabIndex = 34;
            ((Control)this.labelControl9).Text = "Postal Code";

            // txtPAddCode
            ((Control)this.txtPAddCode).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "PostalAddressCode", true));
            ((Control)this.txtPAddCode).Location = new Point(7, 130);
            ((Control)this.txtPAddCode).Name = "txtPAddCode";
            this.txtPAddCode.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtPAddCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtPAddCode.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtPAddCode.Properties.MaxLength = 20;
            ((Control)this.txtPAddCode).Size = new Size(93, 20);
            ((Control)this.txtPAddCode).TabIndex = 33;

            // txtPAdd4
            ((Control)this.txtPAdd4).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "PostalAddress4", true));
            ((Control)this.txtPAdd4).Location = new Point(7, 104);
            ((Control)this.txtPAdd4).Name = "txtPAdd4";
            this.txtPAdd4.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtPAdd4.Properties.Appearance.Options.UseBackColor = true;
            this.txtPAdd4.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtPAdd4.Properties.MaxLength = 30;
            ((Control)this.txtPAdd4).Size = new Size(251, 20);
            ((Control)this.txtPAdd4).TabIndex = 32;

            // txtPAdd3
            ((Control)this.txtPAdd3).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "PostalAddress3", true));
            ((Control)this.txtPAdd3).Location = new Point(7, 78);
            ((Control)this.txtPAdd3).Name = "txtPAdd3";
            this.txtPAdd3.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtPAdd3.Properties.Appearance.Options.UseBackColor = true;
            this.txtPAdd3.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtPAdd3.Properties.MaxLength = 30;
            ((Control)this.txtPAdd3).Size = new Size(251, 20);
            ((Control)this.txtPAdd3).TabIndex = 31;

            // txtPAdd2
            ((Control)this.txtPAdd2).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "PostalAddress2", true));
            ((Control)this.txtPAdd2).Location = new Point(7, 52);
            ((Control)this.txtPAdd2).Name = "txtPAdd2";
            this.txtPAdd2.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtPAdd2.Properties.Appearance.Options.UseBackColor = true;
            this.txtPAdd2.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtPAdd2.Properties.MaxLength = 30;
            ((Control)this.txtPAdd2).Size = new Size(251, 20);
            ((Control)this.txtPAdd2).TabIndex = 30;

            // txtPAdd1
            ((Control)this.txtPAdd1).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "PostalAddress1", true));
            ((Control)this.txtPAdd1).Location = new Point(7, 28);
            ((Control)this.txtPAdd1).Name = "txtPAdd1";
            this.txtPAdd1.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtPAdd1.Properties.Appearance.Options.UseBackColor = true;
            this.txtPAdd1.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtPAdd1.Properties.MaxLength = 30;
            ((Control)this.txtPAdd1).Size = new Size(251, 20);
            ((Control)this.txtPAdd1).TabIndex = 29;

            // groupControl2
            ((Control)this.groupControl2).Controls.Add((Control)this.btnUpdateNameAddress);
            ((Control)this.groupControl2).Controls.Add((Control)this.labelControl8);
            ((Control)this.groupControl2).Controls.Add((Control)this.txtAddCode);
            ((Control)this.groupControl2).Controls.Add((Control)this.txtAdd4);
            ((Control)this.groupControl2).Controls.Add((Control)this.txtAdd3);
            ((Control)this.groupControl2).Controls.Add((Control)this.txtAdd2);
            ((Control)this.groupControl2).Controls.Add((Control)this.txtAdd1);
            ((Control)this.groupControl2).Dock = DockStyle.Top;
            ((Control)this.groupControl2).Location = new Point(4, 4);
            ((Control)this.groupControl2).Name = "groupControl2";
            ((Control)this.groupControl2).Size = new Size(270, 171);
            ((Control)this.groupControl2).TabIndex = 0;
            ((Control)this.groupControl2).Text = "Physical Address";

            // btnUpdateNameAddress
            this.btnUpdateNameAddress.Image = ((Image)(resources.GetObject("btnUpdateNameAddress.Image")));
            ((Control)this.btnUpdateNameAddress).Location = new Point(187, 134);
            ((Control)this.btnUpdateNameAddress).Name = "btnUpdateNameAddress";
            ((Control)this.btnUpdateNameAddress).Size = new Size(71, 19);
            ((Control)this.btnUpdateNameAddress).TabIndex = 31;
            ((Control)this.btnUpdateNameAddress).Text = "Update";
            ((BaseControl)this.btnUpdateNameAddress).ToolTip = "Update Customer Name and Address on All Documents";
            ((Control)this.btnUpdateNameAddress).Click += new EventHandler(this.btnUpdateNameAddress_Click);

            // labelControl8
            ((Control)this.labelControl8).Location = new Point(106, 137);
            ((Control)this.labelControl8).Name = "labelControl8";
            ((Control)this.labelControl8).Size = new Size(57, 13);
            ((Control)this.labelControl8).TabIndex = 29;
            ((Control)this.labelControl8).Text = "Postal Code";

            // txtAddCode
            ((Control)this.txtAddCode).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "AddressCode", true));
            ((Control)this.txtAddCode).Location = new Point(7, 133);
            ((Control)this.txtAddCode).Name = "txtAddCode";
            this.txtAddCode.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtAddCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtAddCode.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtAddCode.Properties.MaxLength = 20;
            ((Control)this.txtAddCode).Size = new Size(93, 20);
            ((Control)this.txtAddCode).TabIndex = 28;

            // txtAdd4
            ((Control)this.txtAdd4).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Address4", true));
            ((Control)this.txtAdd4).Location = new Point(7, 108);
            ((Control)this.txtAdd4).Name = "txtAdd4";
            this.txtAdd4.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtAdd4.Properties.Appearance.Options.UseBackColor = true;
            this.txtAdd4.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtAdd4.Properties.MaxLength = 200;
            ((Control)this.txtAdd4).Size = new Size(251, 20);
            ((Control)this.txtAdd4).TabIndex = 27;

            // txtAdd3
            ((Control)this.txtAdd3).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Address3", true));
            ((Control)this.txtAdd3).Location = new Point(7, 82);
            ((Control)this.txtAdd3).Name = "txtAdd3";
            this.txtAdd3.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtAdd3.Properties.Appearance.Options.UseBackColor = true;
            this.txtAdd3.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtAdd3.Properties.MaxLength = 200;
            ((Control)this.txtAdd3).Size = new Size(251, 20);
            ((Control)this.txtAdd3).TabIndex = 26;

            // txtAdd2
            ((Control)this.txtAdd2).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Address2", true));
            ((Control)this.txtAdd2).Location = new Point(7, 56);
            ((Control)this.txtAdd2).Name = "txtAdd2";
            this.txtAdd2.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtAdd2.Properties.Appearance.Options.UseBackColor = true;
            this.txtAdd2.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtAdd2.Properties.MaxLength = 200;
            ((Control)this.txtAdd2).Size = new Size(251, 20);
            ((Control)this.txtAdd2).TabIndex = 25;

            // txtAdd1
            ((Control)this.txtAdd1).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Address1", true));
            ((Control)this.txtAdd1).Location = new Point(7, 32);
            ((Control)this.txtAdd1).Name = "txtAdd1";
            this.txtAdd1.Properties.Appearance.BackColor = Color.GhostWhite;
            this.txtAdd1.Properties.Appearance.Options.UseBackColor = true;
            this.txtAdd1.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtAdd1.Properties.MaxLength = 200;
            ((Control)this.txtAdd1).Size = new Size(251, 20);
            ((Control)this.txtAdd1).TabIndex = 24;

            // panelControl5
            ((Control)this.panelControl5).Controls.Add((Control)this.btnNewLegal);
            ((Control)this.panelControl5).Controls.Add((Control)this.btnAddInsurance);
            ((Control)this.panelControl5).Controls.Add((Control)this.btnnewInvoice);
            ((Control)this.panelControl5).Controls.Add((Control)this.btnNewQuote);
            ((Control)this.panelControl5).Controls.Add((Control)this.btnNewJobcard);
            ((Control)this.panelControl5).Controls.Add((Control)this.btnNewBackOrder);
            ((Control)this.panelControl5).Controls.Add((Control)this.btnNewTask);
            ((Control)this.panelControl5).Dock = DockStyle.Bottom;
            ((Control)this.panelControl5).Location = new Point(2, 390);
            ((Control)this.panelControl5).Name = "panelControl5";
            ((Control)this.panelControl5).Padding = new Padding(3, 2, 3, 2);
            ((Control)this.panelControl5).Size = new Size(658, 30);
            ((Control)this.panelControl5).TabIndex = 1;

            // btnNewLegal
            this.btnNewLegal.Image = ((Image)(resources.GetObject("btnNewLegal.Image")));
            ((Control)this.btnNewLegal).Location = new Point(487, 6);
            ((Control)this.btnNewLegal).Name = "btnNewLegal";
            ((Control)this.btnNewLegal).Size = new Size(83, 21);
            ((Control)this.btnNewLegal).TabIndex = 28;
            ((Control)this.btnNewLegal).Text = "New Legal";
            ((Control)this.btnNewLegal).Click += new EventHandler(this.btnNewLegal_Click);

            // btnAddInsurance
            ((Control)this.btnAddInsurance).Dock = DockStyle.Right;
            this.btnAddInsurance.Image = ((Image)(resources.GetObject("btnAddInsurance.Image")));
            ((Control)this.btnAddInsurance).Location = new Point(573, 4);
            ((Control)this.btnAddInsurance).Margin = new Padding(3, 2, 3, 2);
            ((Control)this.btnAddInsurance).Name = "btnAddInsurance";
            ((Control)this.btnAddInsurance).Padding = new Padding(4);
            ((Control)this.btnAddInsurance).Size = new Size(80, 22);
            ((Control)this.btnAddInsurance).TabIndex = 27;
            ((Control)this.btnAddInsurance).Text = "RifleSure";
            ((Control)this.btnAddInsurance).Click += new EventHandler(this.btnAddInsurance_Click);

            // btnnewInvoice
            this.btnnewInvoice.Image = ((Image)(resources.GetObject("btnnewInvoice.Image")));
            ((Control)this.btnnewInvoice).Location = new Point(392, 6);
            ((Control)this.btnnewInvoice).Name = "btnnewInvoice";
            ((Control)this.btnnewInvoice).Size = new Size(90, 21);
            ((Control)this.btnnewInvoice).TabIndex = 26;
            ((Control)this.btnnewInvoice).Text = "New Invoice";
            ((Control)this.btnnewInvoice).Click += new EventHandler(this.btnnewInvoice_Click);

            // btnNewQuote
            this.btnNewQuote.Image = ((Image)(resources.GetObject("btnNewQuote.Image")));
            ((Control)this.btnNewQuote).Location = new Point(296, 6);
            ((Control)this.btnNewQuote).Name = "btnNewQuote";
            ((Control)this.btnNewQuote).Size = new Size(90, 21);
            ((Control)this.btnNewQuote).TabIndex = 25;
            ((Control)this.btnNewQuote).Text = "New Quote";
            ((Control)this.btnNewQuote).Click += new EventHandler(this.btnNewQuote_Click);

            // btnNewJobcard
            this.btnNewJobcard.Image = ((Image)(resources.GetObject("btnNewJobcard.Image")));
            ((Control)this.btnNewJobcard).Location = new Point(200, 6);
            ((Control)this.btnNewJobcard).Name = "btnNewJobcard";
            ((Control)this.btnNewJobcard).Size = new Size(90, 21);
            ((Control)this.btnNewJobcard).TabIndex = 24;
            ((Control)this.btnNewJobcard).Text = "New Jobcard";
            ((Control)this.btnNewJobcard).Click += new EventHandler(this.btnNewJobcard_Click);

            // btnNewBackOrder
            this.btnNewBackOrder.Image = ((Image)(resources.GetObject("btnNewBackOrder.Image")));
            ((Control)this.btnNewBackOrder).Location = new Point(87, 6);
            ((Control)this.btnNewBackOrder).Name = "btnNewBackOrder";
            ((Control)this.btnNewBackOrder).Size = new Size(107, 21);
            ((Control)this.btnNewBackOrder).TabIndex = 23;
            ((Control)this.btnNewBackOrder).Text = "New Backorder";
            ((Control)this.btnNewBackOrder).Click += new EventHandler(this.btnNewBackOrder_Click);

            // btnNewTask
            this.btnNewTask.Image = ((Image)(resources.GetObject("btnNewTask.Image")));
            ((Control)this.btnNewTask).Location = new Point(4, 6);
            ((Control)this.btnNewTask).Name = "btnNewTask";
            ((Control)this.btnNewTask).Size = new Size(77, 21);
            ((Control)this.btnNewTask).TabIndex = 22;
            ((Control)this.btnNewTask).Text = "New Task";
            ((Control)this.btnNewTask).Click += new EventHandler(this.btnNewTask_Click);

            // tpAccountInfo
            ((Control)this.tpAccountInfo).Controls.Add((Control)this.panelControl8);
            ((Control)this.tpAccountInfo).Name = "tpAccountInfo";
            this.tpAccountInfo.Size = new Size(662, 421);
            ((Control)this.tpAccountInfo).Text = "Account Info";

            // panelControl8
            ((Control)this.panelControl8).Controls.Add((Control)this.panelControl12);
            ((Control)this.panelControl8).Controls.Add((Control)this.panelControl11);
            ((Control)this.panelControl8).Controls.Add((Control)this.panelControl10);
            ((Control)this.panelControl8).Controls.Add((Control)this.panelControl9);
            ((Control)this.panelControl8).Dock = DockStyle.Fill;
            ((Control)this.panelControl8).Location = new Point(0, 0);
            ((Control)this.panelControl8).Name = "panelControl8";
            ((Control)this.panelControl8).Size = new Size(662, 421);
            ((Control)this.panelControl8).TabIndex = 0;

            // panelControl12
            ((Control)this.panelControl12).Controls.Add((Control)this.groupControl9);
            ((Control)this.panelControl12).Dock = DockStyle.Fill;
            ((Control)this.panelControl12).Location = new Point(474, 2);
            ((Control)this.panelControl12).Name = "panelControl12";
            ((Control)this.panelControl12).Padding = new Padding(2);
            ((Control)this.panelControl12).Size = new Size(186, 270);
            ((Control)this.panelControl12).TabIndex = 3;

            // groupControl9
            ((Control)this.groupControl9).Controls.Add((Control)this.checkEdit3);
            ((Control)this.groupControl9).Controls.Add((Control)this.checkEdit2);
            ((Control)this.groupControl9).Controls.Add((Control)this.leUserList);
            ((Control)this.groupControl9).Controls.Add((Control)this.checkEdit13);
            ((Control)this.groupControl9).Controls.Add((Control)this.labelControl28);
            ((Control)this.groupControl9).Controls.Add((Control)this.checkEdit12);
            ((Control)this.groupControl9).Controls.Add((Control)this.chkStatement);
            ((Control)this.groupControl9).Controls.Add((Control)this.chkChargeInterest);
            ((Control)this.groupControl9).Dock = DockStyle.Fill;
            ((Control)this.groupControl9).Location = new Point(4, 4);
            ((Control)this.groupControl9).Name = "groupControl9";
            ((Control)this.groupControl9).Size = new Size(178, 262);
            ((Control)this.groupControl9).TabIndex = 0;
            ((Control)this.groupControl9).Text = "Preferences";

            // checkEdit3
            ((Control)this.checkEdit3).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "AllowMarketing", true));
            ((Control)this.checkEdit3).Location = new Point(18, 150);
            ((Control)this.checkEdit3).Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = "Allow Marketing";
            ((Control)this.checkEdit3).Size = new Size(124, 19);
            ((Control)this.checkEdit3).TabIndex = 34;

            // checkEdit2
            ((Control)this.checkEdit2).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "AllowLoyalty", true));
            ((Control)this.checkEdit2).Location = new Point(18, 125);
            ((Control)this.checkEdit2).Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "Allow Loyalty";
            ((Control)this.checkEdit2).Size = new Size(124, 19);
            ((Control)this.checkEdit2).TabIndex = 33;

            // leUserList
            ((Control)this.leUserList).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Salesman", true));
            this.leUserList.EditValue = "None";
            ((Control)this.leUserList).Location = new Point(17, 217);
            ((Control)this.leUserList).Name = "leUserList";
            this.leUserList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.leUserList.Properties.DataSource = this.bsUserList;
            this.leUserList.Properties.DisplayMember = "Username";
            this.leUserList.Properties.ValueMember = "Username";
            ((Control)this.leUserList).Size = new Size(113, 20);
            ((Control)this.leUserList).TabIndex = 7;

            // bsUserList
            this.bsUserList.DataSource = typeof(MelvinixDataLib.Users.UserList);

            // checkEdit13
            ((Control)this.checkEdit13).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "SMSNotify", true));
            ((Control)this.checkEdit13).Location = new Point(18, 100);
            ((Control)this.checkEdit13).Name = "checkEdit13";
            this.checkEdit13.Properties.Caption = "SMS Notification";
            ((Control)this.checkEdit13).Size = new Size(124, 19);
            ((Control)this.checkEdit13).TabIndex = 6;

            // labelControl28
            ((Control)this.labelControl28).Location = new Point(18, 195);
            ((Control)this.labelControl28).Name = "labelControl28";
            ((Control)this.labelControl28).Size = new Size(100, 13);
            ((Control)this.labelControl28).TabIndex = 32;
            ((Control)this.labelControl28).Text = "Default Salesperson:";

            // checkEdit12
            ((Control)this.checkEdit12).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "EMNotify", true));
            ((Control)this.checkEdit12).Location = new Point(18, 75);
            ((Control)this.checkEdit12).Name = "checkEdit12";
            this.checkEdit12.Properties.Caption = "Email Notification";
            ((Control)this.checkEdit12).Size = new Size(124, 19);
            ((Control)this.checkEdit12).TabIndex = 5;

            // chkStatement
            ((Control)this.chkStatement).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "PrintStatement", true));
            ((Control)this.chkStatement).Location = new Point(18, 49);
            ((Control)this.chkStatement).Name = "chkStatement";
            this.chkStatement.Properties.Caption = "Print Statement";
            ((Control)this.chkStatement).Size = new Size(124, 19);
            ((Control)this.chkStatement).TabIndex = 4;

            // chkChargeInterest
            ((Control)this.chkChargeInterest).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "ChargeInterest", true));
            ((Control)this.chkChargeInterest).Location = new Point(18, 24);
            ((Control)this.chkChargeInterest).Name = "chkChargeInterest";
            this.chkChargeInterest.Properties.Caption = "Charge Interest";
            ((Control)this.chkChargeInterest).Size = new Size(124, 19);
            ((Control)this.chkChargeInterest).TabIndex = 3;

            // panelControl11
            ((Control)this.panelControl11).Controls.Add((Control)this.groupControl8);
            ((Control)this.panelControl11).Dock = DockStyle.Left;
            ((Control)this.panelControl11).Location = new Point(263, 2);
            ((Control)this.panelControl11).Name = "panelControl11";
            ((Control)this.panelControl11).Padding = new Padding(2);
            ((Control)this.panelControl11).Size = new Size(211, 270);
            ((Control)this.panelControl11).TabIndex = 2;

            // groupControl8
            ((Control)this.groupControl8).Controls.Add((Control)this.btnCheckFALicenseApp);
            ((Control)this.groupControl8).Controls.Add((Control)this.btnUpdateCreditB);
            ((Control)this.groupControl8).Controls.Add((Control)this.labelControl26);
            ((Control)this.groupControl8).Controls.Add((Control)this.txtCreditBalance);
            ((Control)this.groupControl8).Controls.Add((Control)this.labelControl25);
            ((Control)this.groupControl8).Controls.Add((Control)this.txtCreditLimit);
            ((Control)this.groupControl8).Controls.Add((Control)this.cmbPaymentTerms);
            ((Control)this.groupControl8).Controls.Add((Control)this.spinEdit1);
            ((Control)this.groupControl8).Controls.Add((Control)this.chkEnforceCL);
            ((Control)this.groupControl8).Controls.Add((Control)this.labelControl24);
            ((Control)this.groupControl8).Controls.Add((Control)this.labelControl23);
            ((Control)this.groupControl8).Dock = DockStyle.Fill;
            ((Control)this.groupControl8).Location = new Point(4, 4);
            ((Control)this.groupControl8).Name = "groupControl8";
            ((Control)this.groupControl8).Size = new Size(203, 262);
            ((Control)this.groupControl8).TabIndex = 0;
            ((Control)this.groupControl8).Text = "Terms";

            // btnCheckFALicenseApp
            this.btnCheckFALicenseApp.Image = ((Image)(resources.GetObject("btnCheckFALicenseApp.Image")));
            ((Control)this.btnCheckFALicenseApp).Location = new Point(8, 237);
            ((Control)this.btnCheckFALicenseApp).Name = "btnCheckFALicenseApp";
            ((Control)this.btnCheckFALicenseApp).Size = new Size(159, 19);
            ((Control)this.btnCheckFALicenseApp).TabIndex = 30;
            ((Control)this.btnCheckFALicenseApp).Text = "Check FA License App";
            ((Control)this.btnCheckFALicenseApp).Click += new EventHandler(this.btnCheckFALicenseApp_Click);

            // btnUpdateCreditB
            this.btnUpdateCreditB.Image = ((Image)(resources.GetObject("btnUpdateCreditB.Image")));
            ((Control)this.btnUpdateCreditB).Location = new Point(123, 165);
            ((Control)this.btnUpdateCreditB).Name = "btnUpdateCreditB";
            ((Control)this.btnUpdateCreditB).Size = new Size(71, 19);
            ((Control)this.btnUpdateCreditB).TabIndex = 29;
            ((Control)this.btnUpdateCreditB).Text = "Update";
            ((BaseControl)this.btnUpdateCreditB).ToolTip = "Update Credit Limit and Credit Balance";
            ((Control)this.btnUpdateCreditB).Click += new EventHandler(this.btnUpdateCreditB_Click);

            // labelControl26
            ((Control)this.labelControl26).Location = new Point(29, 134);
            ((Control)this.labelControl26).Name = "labelControl26";
            ((Control)this.labelControl26).Size = new Size(73, 13);
            ((Control)this.labelControl26).TabIndex = 28;
            ((Control)this.labelControl26).Text = "Credit Balance:";

            // txtCreditBalance
            ((Control)this.txtCreditBalance).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "CreditBalance", true));
            this.txtCreditBalance.EditValue = "0.00";
            ((Control)this.txtCreditBalance).Location = new Point(108, 131);
            ((Control)this.txtCreditBalance).Name = "txtCreditBalance";
            this.txtCreditBalance.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCreditBalance.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.txtCreditBalance.Properties.EditFormat.FormatString = "{0:N2}";
            this.txtCreditBalance.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.txtCreditBalance.Properties.Mask.EditMask = "n";
            this.txtCreditBalance.Properties.Mask.MaskType = MaskType.Numeric;
            this.txtCreditBalance.Properties.MaxLength = 80;
            ((Control)this.txtCreditBalance).Size = new Size(86, 20);
            ((Control)this.txtCreditBalance).TabIndex = 27;

            // labelControl25
            ((Control)this.labelControl25).Location = new Point(45, 108);
            ((Control)this.labelControl25).Name = "labelControl25";
            ((Control)this.labelControl25).Size = new Size(57, 13);
            ((Control)this.labelControl25).TabIndex = 26;
            ((Control)this.labelControl25).Text = "Credit Limit:";

            // txtCreditLimit
            ((Control)this.txtCreditLimit).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "CreditLimit", true, DataSourceUpdateMode.OnValidation, "0", "N2"));
            this.txtCreditLimit.EditValue = "0.00";
            ((Control)this.txtCreditLimit).Location = new Point(108, 105);
            ((Control)this.txtCreditLimit).Name = "txtCreditLimit";
            this.txtCreditLimit.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCreditLimit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.txtCreditLimit.Properties.EditFormat.FormatString = "{0:N2}";
            this.txtCreditLimit.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.txtCreditLimit.Properties.Mask.EditMask = "n";
            this.txtCreditLimit.Properties.Mask.MaskType = MaskType.Numeric;
            this.txtCreditLimit.Properties.MaxLength = 80;
            ((Control)this.txtCreditLimit).Size = new Size(86, 20);
            ((Control)this.txtCreditLimit).TabIndex = 25;

            // cmbPaymentTerms
            ((Control)this.cmbPaymentTerms).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "PaymentTerms", true));
            ((Control)this.cmbPaymentTerms).Location = new Point(108, 27);
            ((Control)this.cmbPaymentTerms).Name = "cmbPaymentTerms";
            this.cmbPaymentTerms.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cmbPaymentTerms.Properties.Items.AddRange(new object[] { "0", "30", "60", "90" });
            ((Control)this.cmbPaymentTerms).Size = new Size(86, 20);
            ((Control)this.cmbPaymentTerms).TabIndex = 24;

            // spinEdit1
            ((Control)this.spinEdit1).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "Discount", true, DataSourceUpdateMode.OnValidation, "0", "N1"));
            this.spinEdit1.EditValue = new decimal(0);
            ((Control)this.spinEdit1).Location = new Point(108, 52);
            ((Control)this.spinEdit1).Name = "spinEdit1";
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            ((Control)this.spinEdit1).Size = new Size(86, 20);
            ((Control)this.spinEdit1).TabIndex = 23;

            // chkEnforceCL
            ((Control)this.chkEnforceCL).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "EnforceCreditLimit", true));
            ((Control)this.chkEnforceCL).Location = new Point(6, 79);
            ((Control)this.chkEnforceCL).Name = "chkEnforceCL";
            this.chkEnforceCL.Properties.Caption = "Enforce Credit Limit:";
            this.chkEnforceCL.Properties.GlyphAlignment = HorzAlignment.Far;
            ((Control)this.chkEnforceCL).Size = new Size(119, 19);
            ((Control)this.chkEnforceCL).TabIndex = 22;

            // labelControl24
            ((Control)this.labelControl24).Location = new Point(57, 55);
            ((Control)this.labelControl24).Name = "labelControl24";
            ((Control)this.labelControl24).Size = new Size(45, 13);
            ((Control)this.labelControl24).TabIndex = 15;
            ((Control)this.labelControl24).Text = "Discount:";

            // labelControl23
            ((Control)this.labelControl23).Location = new Point(24, 30);
            ((Control)this.labelControl23).Name = "labelControl23";
            ((Control)this.labelControl23).Size = new Size(78, 13);
            ((Control)this.labelControl23).TabIndex = 14;
            ((Control)this.labelControl23).Text = "Payment Terms:";

            // panelControl10
            ((Control)this.panelControl10).Controls.Add((Control)this.grpLegal);
            ((Control)this.panelControl10).Dock = DockStyle.Bottom;
            ((Control)this.panelControl10).Location = new Point(263, 272);
            ((Control)this.panelControl10).Name = "panelControl10";
            ((Control)this.panelControl10).Padding = new Padding(2);
            ((Control)this.panelControl10).Size = new Size(397, 147);
            ((Control)this.panelControl10).TabIndex = 1;

            // grpLegal
            ((Control)this.grpLegal).Controls.Add((Control)this.btnMailLegal);
            ((Control)this.grpLegal).Controls.Add((Control)this.chkLegalActionTaken);
            ((Control)this.grpLegal).Controls.Add((Control)this.labelControl30);
            ((Control)this.grpLegal).Controls.Add((Control)this.labelControl29);
            ((Control)this.grpLegal).Controls.Add((Control)this.dtplegalActDate);
            ((Control)this.grpLegal).Controls.Add((Control)this.btnUpdatelegalAction);
            ((Control)this.grpLegal).Dock = DockStyle.Fill;
            ((Control)this.grpLegal).Location = new Point(4, 4);
            ((Control)this.grpLegal).Name = "grpLegal";
            ((Control)this.grpLegal).Padding = new Padding(5);
            ((Control)this.grpLegal).Size = new Size(389, 139);
            ((Control)this.grpLegal).TabIndex = 0;
            ((Control)this.grpLegal).Text = "Legal Action";

            // btnMailLegal
            this.btnMailLegal.Image = ((Image)(resources.GetObject("btnMailLegal.Image")));
            ((Control)this.btnMailLegal).Location = new Point(147, 23);
            ((Control)this.btnMailLegal).Name = "btnMailLegal";
            ((Control)this.btnMailLegal).Size = new Size(68, 23);
            ((Control)this.btnMailLegal).TabIndex = 5;
            ((Control)this.btnMailLegal).Text = "e-Mail";
            ((Control)this.btnMailLegal).Click += new EventHandler(this.btnMailLegal_Click);

            // chkLegalActionTaken
            ((Control)this.chkLegalActionTaken).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "LegalActionTaken", true));
            ((Control)this.chkLegalActionTaken).Location = new Point(268, 25);
            ((Control)this.chkLegalActionTaken).Name = "chkLegalActionTaken";
            this.chkLegalActionTaken.Properties.Caption = "Legal Action Taken";
            this.chkLegalActionTaken.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.chkLegalActionTaken.Properties.ReadOnly = true;
            ((Control)this.chkLegalActionTaken).Size = new Size(111, 19);
            ((Control)this.chkLegalActionTaken).TabIndex = 4;
            this.chkLegalActionTaken.CheckedChanged += new EventHandler(this.chkLegalActionTaken_CheckedChanged);

            // labelControl30
            this.labelControl30.AutoSizeMode = LabelAutoSizeMode.Vertical;
            ((Control)this.labelControl30).Dock = DockStyle.Bottom;
            ((Control)this.labelControl30).Location = new Point(7, 106);
            ((Control)this.labelControl30).Name = "labelControl30";
            ((Control)this.labelControl30).Size = new Size(375, 26);
            ((Control)this.labelControl30).TabIndex = 3;
            ((Control)this.labelControl30).Text = "Legal Action will remove this customer from normal business activities and transfer it to the legal department for legal action. ";

            // labelControl29
            ((Control)this.labelControl29).Location = new Point(13, 62);
            ((Control)this.labelControl29).Name = "labelControl29";
            ((Control)this.labelControl29).Size = new Size(84, 13);
            ((Control)this.labelControl29).TabIndex = 2;
            ((Control)this.labelControl29).Text = "Legal Action Date";

            // dtplegalActDate
            ((Control)this.dtplegalActDate).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "LegalActionDate", true));
            this.dtplegalActDate.EditValue = null;
            ((Control)this.dtplegalActDate).Location = new Point(103, 59);
            ((BaseEdit)this.dtplegalActDate).MenuManager = this.barManager1;
            ((Control)this.dtplegalActDate).Name = "dtplegalActDate";
            this.dtplegalActDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dtplegalActDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            ((Control)this.dtplegalActDate).Size = new Size(100, 20);
            ((Control)this.dtplegalActDate).TabIndex = 1;

            // barManager1
            barManager1.DockControls.Add(barDockControl5);
            barManager1.DockControls.Add(barDockControl6);
            barManager1.DockControls.Add(barDockControl7);
            barManager1.DockControls.Add(barDockControl8);
            barManager1.Form = this;
            barManager1.MaxItemId = 0;

            // barDockControl5
            ((Control)this.barDockControl5).CausesValidation = false;
            this.barDockControl5.Dock = DockStyle.Top;
            this.barDockControl5.Location = new Point(0, 0);
            this.barDockControl5.Size = new Size(676, 0);

            // barDockControl6
            ((Control)this.barDockControl6).CausesValidation = false;
            this.barDockControl6.Dock = DockStyle.Bottom;
            this.barDockControl6.Location = new Point(0, 583);
            this.barDockControl6.Size = new Size(676, 0);

            // barDockControl7
            ((Control)this.barDockControl7).CausesValidation = false;
            this.barDockControl7.Dock = DockStyle.Left;
            this.barDockControl7.Location = new Point(0, 0);
            this.barDockControl7.Size = new Size(0, 583);

            // barDockControl8
            ((Control)this.barDockControl8).CausesValidation = false;
            this.barDockControl8.Dock = DockStyle.Right;
            this.barDockControl8.Location = new Point(676, 0);
            this.barDockControl8.Size = new Size(0, 583);

            // btnUpdatelegalAction
            this.btnUpdatelegalAction.Image = ((Image)(resources.GetObject("btnUpdatelegalAction.Image")));
            ((Control)this.btnUpdatelegalAction).Location = new Point(8, 23);
            ((Control)this.btnUpdatelegalAction).Name = "btnUpdatelegalAction";
            ((Control)this.btnUpdatelegalAction).Size = new Size(123, 23);
            ((Control)this.btnUpdatelegalAction).TabIndex = 0;
            ((Control)this.btnUpdatelegalAction).Text = "Transfer to Legal";
            ((Control)this.btnUpdatelegalAction).Click += new EventHandler(this.btnUpdatelegalAction_Click);

            // panelControl9
            ((Control)this.panelControl9).Controls.Add((Control)this.groupControl6);
            ((Control)this.panelControl9).Dock = DockStyle.Left;
            ((Control)this.panelControl9).Location = new Point(2, 2);
            ((Control)this.panelControl9).Name = "panelControl9";
            ((Control)this.panelControl9).Padding = new Padding(2);
            ((Control)this.panelControl9).Size = new Size(261, 417);
            ((Control)this.panelControl9).TabIndex = 0;

            // groupControl6
            ((Control)this.groupControl6).Controls.Add((Control)this.checkEdit4);
            ((Control)this.groupControl6).Controls.Add((Control)this.chkAllowConsignment);
            ((Control)this.groupControl6).Controls.Add((Control)this.cmbBank);
            ((Control)this.groupControl6).Controls.Add((Control)this.labelControl33);
            ((Control)this.groupControl6).Controls.Add((Control)this.labelControl34);
            ((Control)this.groupControl6).Controls.Add((Control)this.textEdit1);
            ((Control)this.groupControl6).Controls.Add((Control)this.textEdit5);
            ((Control)this.groupControl6).Controls.Add((Control)this.labelControl35);
            ((Control)this.groupControl6).Controls.Add((Control)this.chkLicense);
            ((Control)this.groupControl6).Controls.Add((Control)this.txtLicense);
            ((Control)this.groupControl6).Controls.Add((Control)this.cmbAccountType);
            ((Control)this.groupControl6).Controls.Add((Control)this.labelControl21);
            ((Control)this.groupControl6).Controls.Add((Control)this.labelControl36);
            ((Control)this.groupControl6).Controls.Add((Control)this.dateEdit1);
            ((Control)this.groupControl6).Controls.Add((Control)this.btnUpdateVATNumber);
            ((Control)this.groupControl6).Controls.Add((Control)this.labelControl22);
            ((Control)this.groupControl6).Controls.Add((Control)this.labelControl20);
            ((Control)this.groupControl6).Controls.Add((Control)this.txtComReg);
            ((Control)this.groupControl6).Controls.Add((Control)this.chkVat);
        }
    }
}
