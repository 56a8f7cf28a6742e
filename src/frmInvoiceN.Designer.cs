using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using System.Linq.Expressions;
using DevExpress.XtraEditors.Controls;
using System.Net.Mail;
using MelvinixGC;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.Media;
using System.Runtime.Serialization.Json;
using MelvinixRifleSure;
using sendGrid = SendGrid;
using MiraLin.Classes;

namespace MiraLin
{
    public partial class frmInvoiceN : DevExpress.XtraEditors.XtraForm
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInvoiceN));
            this.txtAdd4.TabIndex = 49;
            // 
            // txtAdd3
            // 
            this.txtAdd3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "Address3", true));
            this.txtAdd3.Location = new System.Drawing.Point( 5 , 67);
            this.txtAdd3.Name = "txtAdd3";
            this.txtAdd3.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtAdd3.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAdd3.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd3.Properties.ReadOnly = true;
            this.txtAdd3.Size = new System.Drawing.Size(203, 20);
            this.txtAdd3.TabIndex = 48;
            // 
            // txtAdd2
            // 
            this.txtAdd2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "Address2", true));
            this.txtAdd2.Location = new System.Drawing.Point( 5 , 46);
            this.txtAdd2.Name = "txtAdd2";
            this.txtAdd2.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtAdd2.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAdd2.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd2.Properties.ReadOnly = true;
            this.txtAdd2.Size = new System.Drawing.Size(203, 20);
            this.txtAdd2.TabIndex = 47;
            // 
            // txtAdd1
            // 
            this.txtAdd1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "Address1", true));
            this.txtAdd1.Location = new System.Drawing.Point( 5 , 25);
            this.txtAdd1.Name = "txtAdd1";
            this.txtAdd1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtAdd1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtAdd1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd1.Properties.ReadOnly = true;
            this.txtAdd1.Size = new System.Drawing.Size(203, 20);
            this.txtAdd1.TabIndex = 46;
            // 
            // grpCurrency
            // 
            this.grpCurrency.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.grpCurrency.Appearance.Options.UseBackColor = true;
            this.grpCurrency.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpCurrency.Controls.Add(this.labelControl13);
            this.grpCurrency.Controls.Add(this.tgSwitchCurrency);
            this.grpCurrency.Controls.Add(this.labelControl18);
            this.grpCurrency.Controls.Add(this.labelControl17);
            this.grpCurrency.Controls.Add(this.txtExchangeR);
            this.grpCurrency.Controls.Add(this.txtCurrency);
            this.grpCurrency.Location = new System.Drawing.Point( 457 , 75);
            this.grpCurrency.Name = "grpCurrency";
            this.grpCurrency.Size = new System.Drawing.Size(171, 79);
            this.grpCurrency.TabIndex = 1;
            this.grpCurrency.Visible = false;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point( 3 , 57);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(81, 13);
            this.labelControl13.TabIndex = 51;
            this.labelControl13.Text = "Display Currency";
            // 
            // tgSwitchCurrency
            // 
            this.tgSwitchCurrency.Location = new System.Drawing.Point( 87 , 51);
            this.tgSwitchCurrency.Name = "tgSwitchCurrency";
            this.tgSwitchCurrency.Properties.OffText = "R";
            this.tgSwitchCurrency.Properties.OnText = "R";
            this.tgSwitchCurrency.Size = new System.Drawing.Size(81, 24);
            this.tgSwitchCurrency.TabIndex = 50;
            this.tgSwitchCurrency.Toggled += new System.EventHandler(this.tgSwitchCurrency_Toggled);
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point( 7 , 32);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(73, 13);
            this.labelControl18.TabIndex = 49;
            this.labelControl18.Text = "Exchange Rate";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point( 8 , 8);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(44, 13);
            this.labelControl17.TabIndex = 44;
            this.labelControl17.Text = "Currency";
            // 
            // txtExchangeR
            // 
            this.txtExchangeR.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "ExchangeRate", true));
            this.txtExchangeR.EditValue = "1.00";
            this.txtExchangeR.Location = new System.Drawing.Point( 87 , 29);
            this.txtExchangeR.Name = "txtExchangeR";
            this.txtExchangeR.Properties.Appearance.Options.UseTextOptions = true;
            this.txtExchangeR.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtExchangeR.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtExchangeR.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtExchangeR.Properties.EditFormat.FormatString = "{0:N2}";
            this.txtExchangeR.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtExchangeR.Size = new System.Drawing.Size(61, 20);
            this.txtExchangeR.TabIndex = 48;
            // 
            // txtCurrency
            // 
            this.txtCurrency.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsInvoiceHeader, "Currency", true));
            this.txtCurrency.Location = new System.Drawing.Point( 87 , 5);
            this.txtCurrency.Name = "txtCurrency";
            this.txtCurrency.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCurrency.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCurrency.Size = new System.Drawing.Size(61, 20);
            this.txtCurrency.TabIndex = 47;
            // 
            // txtCustName
            // 
            this.txtCustName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "CustomerName", true));
            this.txtCustName.Location = new System.Drawing.Point( 5 , 4);
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCustName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCustName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCustName.Properties.ReadOnly = true;
            this.txtCustName.Size = new System.Drawing.Size(203, 20);
            this.txtCustName.TabIndex = 45;
            // 
            // btnOpenJob
            // 
            this.btnOpenJob.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenJob.Location = new System.Drawing.Point( 971 , 66);
            this.btnOpenJob.Name = "btnOpenJob";
            this.btnOpenJob.Size = new System.Drawing.Size(27, 20);
            this.btnOpenJob.TabIndex = 22;
            this.btnOpenJob.Text = "...";
            this.btnOpenJob.Click += new System.EventHandler(this.btnOpenJob_Click);
            // 
            // txtInvoiceNumber
            // 
            this.txtInvoiceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInvoiceNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "InvoiceNumber", true));
            this.txtInvoiceNumber.Location = new System.Drawing.Point( 841 , 3);
            this.txtInvoiceNumber.MaximumSize = new System.Drawing.Size(173, 20);
            this.txtInvoiceNumber.Name = "txtInvoiceNumber";
            this.txtInvoiceNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtInvoiceNumber.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInvoiceNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtInvoiceNumber.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtInvoiceNumber.Properties.ReadOnly = true;
            this.txtInvoiceNumber.Size = new System.Drawing.Size(132, 20);
            this.txtInvoiceNumber.TabIndex = 44;
            // 
            // btnContactCust
            // 
            this.btnContactCust.Location = new System.Drawing.Point( 133 , 109);
            this.btnContactCust.Name = "btnContactCust";
            this.btnContactCust.Size = new System.Drawing.Size(75, 21);
            this.btnContactCust.TabIndex = 7;
            this.btnContactCust.Text = "Contact";
            // 
            // lblBalance
            // 
            this.lblBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBalance.Location = new System.Drawing.Point( 919 , 132);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(14, 13);
            this.lblBalance.TabIndex = 42;
            this.lblBalance.Text = "Bal";
            // 
            // btnSupervisor
            // 
            this.btnSupervisor.Location = new System.Drawing.Point( 305 , 134);
            this.btnSupervisor.Name = "btnSupervisor";
            this.btnSupervisor.Size = new System.Drawing.Size(68, 22);
            this.btnSupervisor.TabIndex = 20;
            this.btnSupervisor.Text = "Supervisor";
            this.btnSupervisor.Visible = false;
            this.btnSupervisor.Click += new System.EventHandler(this.btnSupervisor_Click);
            // 
            // txtCreditLimit
            // 
            this.txtCreditLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCreditLimit.EditValue = "0.00";
            this.txtCreditLimit.Location = new System.Drawing.Point( 841 , 130);
            this.txtCreditLimit.MaximumSize = new System.Drawing.Size(173, 20);
            this.txtCreditLimit.Name = "txtCreditLimit";
            this.txtCreditLimit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCreditLimit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCreditLimit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtCreditLimit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCreditLimit.Properties.ReadOnly = true;
            this.txtCreditLimit.Size = new System.Drawing.Size(71, 20);
            this.txtCreditLimit.TabIndex = 41;
            // 
            // btnChangeSalesman
            // 
            this.btnChangeSalesman.Location = new System.Drawing.Point( 377 , 134);
            this.btnChangeSalesman.Name = "btnChangeSalesman";
            this.btnChangeSalesman.Size = new System.Drawing.Size(57, 22);
            this.btnChangeSalesman.TabIndex = 19;
            this.btnChangeSalesman.Text = "Change";
            this.btnChangeSalesman.Visible = false;
            this.btnChangeSalesman.Click += new System.EventHandler(this.btnChangeSalesman_Click);
            // 
            // txtVATNo
            // 
            this.txtVATNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVATNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsInvoiceHeader, "VATNumber", true));
            this.txtVATNo.Location = new System.Drawing.Point( 841 , 109);
            this.txtVATNo.MaximumSize = new System.Drawing.Size(173, 20);
            this.txtVATNo.Name = "txtVATNo";
            this.txtVATNo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtVATNo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtVATNo.Size = new System.Drawing.Size(125, 20);
            this.txtVATNo.TabIndex = 40;
            // 
            // txtOrderNumber
            // 
            this.txtOrderNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrderNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsInvoiceHeader, "OrderNumber", true));
            this.txtOrderNumber.Location = new System.Drawing.Point( 841 , 88);
            this.txtOrderNumber.MaximumSize = new System.Drawing.Size(173, 20);
            this.txtOrderNumber.Name = "txtOrderNumber";
            this.txtOrderNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtOrderNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtOrderNumber.Size = new System.Drawing.Size(125, 20);
            this.txtOrderNumber.TabIndex = 39;
            // 
            // lblOpen
            // 
            this.lblOpen.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblOpen.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.lblOpen.Location = new System.Drawing.Point( 387 , 28);
            this.lblOpen.Name = "lblOpen";
            this.lblOpen.Size = new System.Drawing.Size(28, 13);
            this.lblOpen.TabIndex = 17;
            this.lblOpen.Text = "OPEN";
            // 
            // lblRetail
            // 
            this.lblRetail.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRetail.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lblRetail.Location = new System.Drawing.Point( 373 , 6);
            this.lblRetail.Name = "lblRetail";
            this.lblRetail.Size = new System.Drawing.Size(61, 19);
            this.lblRetail.TabIndex = 16;
            this.lblRetail.Text = "RETAIL";
            // 
            // txtJobNumber
            // 
            this.txtJobNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJobNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsInvoiceHeader, "JobNumber", true));
            this.txtJobNumber.Location = new System.Drawing.Point( 841 , 67);
            this.txtJobNumber.MaximumSize = new System.Drawing.Size(173, 20);
            this.txtJobNumber.Name = "txtJobNumber";
            this.txtJobNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtJobNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtJobNumber.Properties.ReadOnly = true;
            this.txtJobNumber.Size = new System.Drawing.Size(125, 20);
            this.txtJobNumber.TabIndex = 38;
            // 
            // txtClosedDate
            // 
            this.txtClosedDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtClosedDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsInvoiceHeader, "ClosedDate", true));
            this.txtClosedDate.Location = new System.Drawing.Point( 841 , 46);
            this.txtClosedDate.MaximumSize = new System.Drawing.Size(173, 20);
            this.txtClosedDate.Name = "txtClosedDate";
            this.txtClosedDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtClosedDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtClosedDate.Properties.ReadOnly = true;
            this.txtClosedDate.Size = new System.Drawing.Size(125, 20);
            this.txtClosedDate.TabIndex = 37;
            // 
            // txtInvoiceDate
            // 
            this.txtInvoiceDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInvoiceDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsInvoiceHeader, "InvoiceDate", true));
            this.txtInvoiceDate.Location = new System.Drawing.Point( 841 , 25);
            this.txtInvoiceDate.MaximumSize = new System.Drawing.Size(173, 20);
            this.txtInvoiceDate.Name = "txtInvoiceDate";
            this.txtInvoiceDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtInvoiceDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtInvoiceDate.Properties.ReadOnly = true;
            this.txtInvoiceDate.Size = new System.Drawing.Size(158, 20);
            this.txtInvoiceDate.TabIndex = 36;
            // 
            // lblCredLimit
            // 
            this.lblCredLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCredLimit.Location = new System.Drawing.Point( 783 , 132);
            this.lblCredLimit.Name = "lblCredLimit";
            this.lblCredLimit.Size = new System.Drawing.Size(53, 13);
            this.lblCredLimit.TabIndex = 35;
            this.lblCredLimit.Text = "Credit Limit";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point( 237 , 117);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(58, 13);
            this.labelControl2.TabIndex = 12;
            this.labelControl2.Text = "Salesperson";
            // 
            // labelControl12
            // 
            this.labelControl12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl12.Location = new System.Drawing.Point( 777 , 112);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(59, 13);
            this.labelControl12.TabIndex = 34;
            this.labelControl12.Text = "VAT Number";
            // 
            // cmbPaymentType
            // 
            this.cmbPaymentType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "PaymentType", true));
            this.cmbPaymentType.EditValue = "Cash";
            this.cmbPaymentType.Location = new System.Drawing.Point( 305 , 88);
            this.cmbPaymentType.Name = "cmbPaymentType";
            this.cmbPaymentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPaymentType.Properties.Items.AddRange(new object[] {
            "Cash",
            "Account",
            "Terms",
            "Extended Warranty",
            "Warranty",
            "WEBAccount"});
            this.cmbPaymentType.Size = new System.Drawing.Size(127, 20);
            this.cmbPaymentType.TabIndex = 11;
            // 
            // lblOrderNumber
            // 
            this.lblOrderNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrderNumber.Location = new System.Drawing.Point( 767 , 89);
            this.lblOrderNumber.Name = "lblOrderNumber";
            this.lblOrderNumber.Size = new System.Drawing.Size(68, 13);
            this.lblOrderNumber.TabIndex = 33;
            this.lblOrderNumber.Text = "Order Number";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point( 230 , 91);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(69, 13);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "Payment Type";
            // 
            // labelControl10
            // 
            this.labelControl10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl10.Location = new System.Drawing.Point( 777 , 69);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(57, 13);
            this.labelControl10.TabIndex = 32;
            this.labelControl10.Text = "Job Number";
            // 
            // btnSearchCust
            // 
            this.btnSearchCust.Location = new System.Drawing.Point( 214 , 3);
            this.btnSearchCust.Name = "btnSearchCust";
            this.btnSearchCust.Size = new System.Drawing.Size(34, 21);
            this.btnSearchCust.TabIndex = 9;
            this.btnSearchCust.Text = "...";
            this.btnSearchCust.Click += new System.EventHandler(this.btnSearchCust_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl9.Location = new System.Drawing.Point( 738 , 49);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(96, 13);
            this.labelControl9.TabIndex = 31;
            this.labelControl9.Text = "Invoice Closed Date";
            // 
            // btnSendSMS
            // 
            this.btnSendSMS.Image = ((System.Drawing.Image)(resources.GetObject("btnSendSMS.Image")));
            this.btnSendSMS.Location = new System.Drawing.Point( 214 , 62);
            this.btnSendSMS.Name = "btnSendSMS";
            this.btnSendSMS.Size = new System.Drawing.Size(75, 22);
            this.btnSendSMS.TabIndex = 8;
            this.btnSendSMS.Text = "Send SMS";
            this.btnSendSMS.Visible = false;
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl8.Location = new System.Drawing.Point( 773 , 28);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(61, 13);
            this.labelControl8.TabIndex = 30;
            this.labelControl8.Text = "Invoice Date";
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl7.Location = new System.Drawing.Point( 759 , 7);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(75, 13);
            this.labelControl7.TabIndex = 22;
            this.labelControl7.Text = "Invoice Number";
            // 
            // txtPaymentType
            // 
            this.txtPaymentType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "PaymentType", true));
            this.txtPaymentType.Location = new System.Drawing.Point( 305 , 88);
            this.txtPaymentType.Name = "txtPaymentType";
            this.txtPaymentType.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtPaymentType.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtPaymentType.Properties.ReadOnly = true;
            this.txtPaymentType.Size = new System.Drawing.Size(127, 20);
            this.txtPaymentType.TabIndex = 61;
            this.txtPaymentType.Visible = false;
            // 
            // cmbSalesman
            // 
            this.cmbSalesman.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "Salesman", true));
            this.cmbSalesman.Location = new System.Drawing.Point( 305 , 113);
            this.cmbSalesman.Name = "cmbSalesman";
            this.cmbSalesman.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSalesman.Size = new System.Drawing.Size(127, 20);
            this.cmbSalesman.TabIndex = 14;
            this.cmbSalesman.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.cmbSalesman_Closed);
            // 
            // txtSalesman
            // 
            this.txtSalesman.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "Salesman", true));
            this.txtSalesman.Location = new System.Drawing.Point( 305 , 113);
            this.txtSalesman.Name = "txtSalesman";
            this.txtSalesman.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSalesman.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSalesman.Properties.ReadOnly = true;
            this.txtSalesman.Size = new System.Drawing.Size(127, 20);
            this.txtSalesman.TabIndex = 62;
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.IsSplitterFixed = true;
            this.scMain.Location = new System.Drawing.Point( 0 , 0);
            this.scMain.Name = "scMain";
            this.scMain.Panel1.Controls.Add(this.panelControl1);
            this.scMain.Panel1.Text = "Panel1";
            this.scMain.Panel2.Controls.Add(this.pnlExtra);
            this.scMain.Panel2.Text = "Panel2";
            this.scMain.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            this.scMain.Size = new System.Drawing.Size(1013, 641);
            this.scMain.SplitterPosition = 926;
            this.scMain.TabIndex = 1;
            this.scMain.Text = "splitContainerControl1";
            // 
            // pnlExtra
            // 
            this.pnlExtra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExtra.Location = new System.Drawing.Point( 0 , 0);
            this.pnlExtra.Name = "pnlExtra";
            this.pnlExtra.Size = new System.Drawing.Size( 0 , 0);
            this.pnlExtra.TabIndex = 0;
            // 
            // bgwSendFATriggerMail
            // 
            this.bgwSendFATriggerMail.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwSendFATriggerMail_DoWork);
            this.bgwSendFATriggerMail.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwSendFATriggerMail_RunWorkerCompleted);
            // 
            // pumGiveLoyaltyDiscount
            // 
            this.pumGiveLoyaltyDiscount.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnGiveLoyaltyDiscount),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnRemoveLoyalty),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnViewLoyalty),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnLateLoyaltyDiscount)});
            this.pumGiveLoyaltyDiscount.Manager = this.barManager1;
            this.pumGiveLoyaltyDiscount.Name = "pumGiveLoyaltyDiscount";
            // 
            // frmInvoiceN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1013, 641);
            this.ControlBox = false;
            this.Controls.Add(this.scMain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.SkinName = "London Liquid Sky";
            this.Name = "frmInvoiceN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Invoice";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInvoice_FormClosing);
            this.Load += new System.EventHandler(this.frmInvoice_Load);
            this.Shown += new System.EventHandler(this.frmInvoiceN_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bbtnInventoryView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
            this.popupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPUContainer)).EndInit();
            this.pnlPUContainer.ResumeLayout(false);
            this.pnlPUContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rrgPeriods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInvoiceLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gVLineItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PromItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel)).EndInit();
            this.flyoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeposit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInvoiceHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInternational)).EndInit();
            this.grpInternational.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtIntRounding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntInclusive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntVAT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntExclusive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntDiscount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntDiscPerc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntSubTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlScanLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddress2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLocal)).EndInit();
            this.grpLocal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtRounding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInclusive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVAT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExclusive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscountPerc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotal.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInvoiceSerials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnFirearm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnDispFirearm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnDispatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pumPrintMail)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCostingList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCosting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            this.xtraTabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).EndInit();
            this.panelControl10.ResumeLayout(false);
            this.panelControl10.PerformLayout();
            this.xtraTabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            this.panelControl11.ResumeLayout(false);
            this.panelControl11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatePaid5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatePaid4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatePaid3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatePaid2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatePaid1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmtPaid5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmtPaid4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmtPaid3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmtPaid2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmtPaid1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmtPayable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCommPaidFull.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCommPaid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsConsignment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBalanceOutstanding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsTAX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCurrency)).EndInit();
            this.grpCurrency.ResumeLayout(false);
            this.grpCurrency.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tgSwitchCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExchangeR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditLimit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVATNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClosedDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSalesman.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalesman.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlExtra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumGiveLoyaltyDiscount)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
