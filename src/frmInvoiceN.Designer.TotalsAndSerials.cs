/*
 * Sets up the invoice line grid's discount, total and tax columns, the bottom totals panel bound
 * to the invoice header, and the Serial Numbers tab. Local totals show by default; the
 * international group starts hidden.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using MelvinixAccount;
using MelvinixDataLib;
using MelvinixInterBranch;
using MelvinixTasks.CommandHelper;
using MelvinixTasks.Infrastructure.Db;
using MelvinixTasks.Tasks;
using MelvinixTasks.Tasks.Task;
using MelvinixTransfers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MiraLin
{
	public partial class frmInvoiceN : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Only sets properties on fields that already exist, so those controls must be constructed
		/// before this runs. Images come from the form's resources.
		/// </summary>
		private void InitializeComponentPart2()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInvoiceN));
			DevExpress.Utils.SuperToolTip toolTipSettings1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SerializableAppearanceObject editorButtonImageOptions1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject editorButtonImageOptions2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject editorButtonImageOptions3 = new DevExpress.Utils.SerializableAppearanceObject();
			this.colDiscount.OptionsColumn.AllowSize = false;
			this.colDiscount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDiscount.OptionsColumn.FixedWidth = true;
			this.colDiscount.Visible = true;
			this.colDiscount.VisibleIndex = 10;
			this.colDiscount.Width = 58;
			this.colDiscounted_Total.Caption = "Incl Disc Total";
			this.colDiscounted_Total.DisplayFormat.FormatString = "{0:N2}";
			this.colDiscounted_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colDiscounted_Total.FieldName = "Discounted_Total";
			this.colDiscounted_Total.Name = "colDiscounted_Total";
			this.colDiscounted_Total.OptionsColumn.AllowEdit = false;
			this.colDiscounted_Total.OptionsColumn.AllowFocus = false;
			this.colDiscounted_Total.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colDiscounted_Total.OptionsColumn.AllowMove = false;
			this.colDiscounted_Total.OptionsColumn.AllowSize = false;
			this.colDiscounted_Total.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDiscounted_Total.OptionsColumn.FixedWidth = true;
			this.colDiscounted_Total.OptionsColumn.ReadOnly = true;
			this.colDiscounted_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Discounted_Total", "{0:N2}")});
			this.colDiscounted_Total.Visible = true;
			this.colDiscounted_Total.VisibleIndex = 11;
			this.colDiscounted_Total.Width = 80;
			this.colIntDiscountedTotal.DisplayFormat.FormatString = "{0:N2}";
			this.colIntDiscountedTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colIntDiscountedTotal.FieldName = "IntDiscountedTotal";
			this.colIntDiscountedTotal.Name = "colIntDiscountedTotal";
			this.colIntDiscountedTotal.OptionsColumn.AllowEdit = false;
			this.colIntDiscountedTotal.OptionsColumn.AllowFocus = false;
			this.colIntDiscountedTotal.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colIntDiscountedTotal.OptionsColumn.AllowMove = false;
			this.colIntDiscountedTotal.OptionsColumn.AllowSize = false;
			this.colIntDiscountedTotal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colIntDiscountedTotal.OptionsColumn.FixedWidth = true;
			this.colIntDiscountedTotal.OptionsColumn.ReadOnly = true;
			this.colIntDiscountedTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "IntDiscountedTotal", "{0:N2}")});
			this.colIntDiscountedTotal.Width = 90;
			this.colCostPrice.FieldName = "CostPrice";
			this.colCostPrice.Name = "colCostPrice";
			this.colLastReceivedCost.FieldName = "LastReceivedCost";
			this.colLastReceivedCost.Name = "colLastReceivedCost";
			this.colWarehouse.FieldName = "Warehouse";
			this.colWarehouse.Name = "colWarehouse";
			this.colCreditQty.FieldName = "CreditQty";
			this.colCreditQty.Name = "colCreditQty";
			this.colIsConsignment.FieldName = "IsConsignment";
			this.colIsConsignment.Name = "colIsConsignment";
			this.colInvQty.FieldName = "InvQty";
			this.colInvQty.Name = "colInvQty";
			this.colConsQty.FieldName = "ConsQty";
			this.colConsQty.Name = "colConsQty";
			this.colTAX.FieldName = "TAX";
			this.colTAX.Name = "colTAX";
			this.colTAX.OptionsColumn.AllowEdit = false;
			this.colTAX.OptionsColumn.AllowFocus = false;
			this.colTAX.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colTAX.OptionsColumn.AllowMove = false;
			this.colTAX.OptionsColumn.AllowSize = false;
			this.colTAX.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colTAX.OptionsColumn.FixedWidth = true;
			this.colTAX.Visible = true;
			this.colTAX.VisibleIndex = 12;
			this.colTAX.Width = 45;
			this.colUnits.FieldName = "Units";
			this.colUnits.Name = "colUnits";
			this.colIsAlias.FieldName = "IsAlias";
			this.colIsAlias.Name = "colIsAlias";
			this.colAliasItemcode.FieldName = "AliasItemcode";
			this.colAliasItemcode.Name = "colAliasItemcode";
			this.colIsProm.ColumnEdit = this.cmbProm;
			this.colIsProm.FieldName = "IsPromotion";
			this.colIsProm.Name = "colIsProm";
			this.colIsProm.OptionsColumn.AllowEdit = false;
			this.colIsProm.OptionsColumn.AllowSize = false;
			this.colIsProm.OptionsColumn.FixedWidth = true;
			this.colIsProm.OptionsColumn.ReadOnly = true;
			this.colIsProm.OptionsColumn.ShowCaption = false;
			this.colIsProm.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			this.colIsProm.Visible = true;
			this.colIsProm.VisibleIndex = 13;
			this.colIsProm.Width = 20;
			this.cmbProm.AutoHeight = false;
			this.cmbProm.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbProm.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("NoProm", false, 0),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Prom", true, 1)});
			this.cmbProm.Name = "cmbProm";
			this.cmbProm.SmallImages = this.PromItem;
			this.PromItem.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("PromItem.ImageStream")));
			this.PromItem.InsertGalleryImage("new_16x16.png", "images/actions/new_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/new_16x16.png"), 0);
			this.PromItem.Images.SetKeyName(0, "new_16x16.png");
			this.PromItem.InsertGalleryImage("currency_16x16.png", "images/miscellaneous/currency_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/miscellaneous/currency_16x16.png"), 1);
			this.PromItem.Images.SetKeyName(1, "currency_16x16.png");
			this.colPromPerc.Caption = "gridColumn1";
			this.colPromPerc.FieldName = "PromPerc";
			this.colPromPerc.Name = "colPromPerc";
			this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl4.Controls.Add(this.labelControl3);
			this.panelControl4.Controls.Add(this.flyoutPanel);
			this.panelControl4.Controls.Add(this.labelControl24);
			this.panelControl4.Controls.Add(this.txtDeposit);
			this.panelControl4.Controls.Add(this.labelControl23);
			this.panelControl4.Controls.Add(this.grpInternational);
			this.panelControl4.Controls.Add(this.labelControl19);
			this.panelControl4.Controls.Add(this.labelControl22);
			this.panelControl4.Controls.Add(this.lblDeposit);
			this.panelControl4.Controls.Add(this.labelControl20);
			this.panelControl4.Controls.Add(this.panelControl5);
			this.panelControl4.Controls.Add(this.labelControl21);
			this.panelControl4.Controls.Add(this.txtNotes);
			this.panelControl4.Controls.Add(this.chkAddress2);
			this.panelControl4.Controls.Add(this.grpLocal);
			this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl4.Location = new System.Drawing.Point(0, 274);
			this.panelControl4.Name = "panelControl4";
			this.panelControl4.Size = new System.Drawing.Size(1005, 155);
			this.panelControl4.TabIndex = 2;
			// 
			// labelControl3
			// 
			this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl3.Location = new System.Drawing.Point(866, 113);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(45, 13);
			this.labelControl3.TabIndex = 57;
			this.labelControl3.Text = "Rounding";
			// 
			// flyoutPanel
			// 
			this.flyoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.flyoutPanel.Controls.Add(this.rgOptions);
			this.flyoutPanel.Location = new System.Drawing.Point(337, 61);
			this.flyoutPanel.Name = "flyoutPanel";
			this.flyoutPanel.Options.CloseOnOuterClick = true;
			this.flyoutPanel.OptionsBeakPanel.BeakLocation = DevExpress.Utils.BeakPanelBeakLocation.Bottom;
			this.flyoutPanel.OptionsButtonPanel.ButtonPanelHeight = 36;
			this.flyoutPanel.OptionsButtonPanel.Buttons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
			new DevExpress.Utils.PeekFormButton("Button", ((System.Drawing.Image)(resources.GetObject("flyoutPanel.OptionsButtonPanel.Buttons"))), -1, DevExpress.XtraEditors.ButtonPanel.ImageLocation.Default, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Exit", false, -1, true, toolTipSettings1, true, false, true, null, "Exit", -1, false)});
			toolTipItem1.Text = "Exit";
			toolTipSettings1.Items.Add(toolTipItem1);
			this.flyoutPanel.Size = new System.Drawing.Size(123, 33);
			this.flyoutPanel.TabIndex = 62;
			// 
			// rgOptions
			// 
			this.rgOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rgOptions.Location = new System.Drawing.Point(0, 0);
			this.rgOptions.Name = "rgOptions";
			this.rgOptions.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "By Qty"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "By Units")});
			this.rgOptions.Size = new System.Drawing.Size(121, 31);
			this.rgOptions.TabIndex = 0;
			this.rgOptions.SelectedIndexChanged += new System.EventHandler(this.rgOptions_SelectedIndexChanged);
			// 
			// labelControl24
			// 
			this.labelControl24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl24.Location = new System.Drawing.Point(853, 135);
			this.labelControl24.Name = "labelControl24";
			this.labelControl24.Size = new System.Drawing.Size(59, 13);
			this.labelControl24.TabIndex = 55;
			this.labelControl24.Text = "Amount Due";
			// 
			// txtDeposit
			// 
			this.txtDeposit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "Deposit", true));
			this.txtDeposit.EditValue = "0.00";
			this.txtDeposit.Location = new System.Drawing.Point(683, 128);
			this.txtDeposit.Name = "txtDeposit";
			this.txtDeposit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txtDeposit.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtDeposit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txtDeposit.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.txtDeposit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
			this.txtDeposit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtDeposit.Properties.DisplayFormat.FormatString = "{0:N2}";
			this.txtDeposit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtDeposit.Properties.ReadOnly = true;
			this.txtDeposit.Size = new System.Drawing.Size(76, 20);
			this.txtDeposit.TabIndex = 61;
			// 
			// bsInvoiceHeader
			// 
			this.bsInvoiceHeader.DataSource = typeof(MelvinixDataLib.InvoiceHeader);
			// 
			// labelControl23
			// 
			this.labelControl23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl23.Location = new System.Drawing.Point(892, 93);
			this.labelControl23.Name = "labelControl23";
			this.labelControl23.Size = new System.Drawing.Size(19, 13);
			this.labelControl23.TabIndex = 54;
			this.labelControl23.Text = "VAT";
			// 
			// grpInternational
			// 
			this.grpInternational.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.grpInternational.Controls.Add(this.txtIntRounding);
			this.grpInternational.Controls.Add(this.txtIntInclusive);
			this.grpInternational.Controls.Add(this.txtIntVAT);
			this.grpInternational.Controls.Add(this.txtIntExclusive);
			this.grpInternational.Controls.Add(this.txtIntDiscount);
			this.grpInternational.Controls.Add(this.txtIntDiscPerc);
			this.grpInternational.Controls.Add(this.txtIntSubTotal);
			this.grpInternational.Dock = System.Windows.Forms.DockStyle.Right;
			this.grpInternational.Location = new System.Drawing.Point(831, 0);
			this.grpInternational.Name = "grpInternational";
			this.grpInternational.Size = new System.Drawing.Size(87, 155);
			this.grpInternational.TabIndex = 53;
			this.grpInternational.Visible = false;
			// 
			// txtIntRounding
			// 
			this.txtIntRounding.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "Rounding", true));
			this.txtIntRounding.EditValue = "0.00";
			this.txtIntRounding.Location = new System.Drawing.Point(3, 110);
			this.txtIntRounding.Name = "txtIntRounding";
			this.txtIntRounding.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txtIntRounding.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtIntRounding.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txtIntRounding.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.txtIntRounding.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
			this.txtIntRounding.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtIntRounding.Properties.DisplayFormat.FormatString = "{0:N2}";
			this.txtIntRounding.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtIntRounding.Properties.ReadOnly = true;
			this.txtIntRounding.Size = new System.Drawing.Size(76, 20);
			this.txtIntRounding.TabIndex = 53;
			// 
			// txtIntInclusive
			// 
			this.txtIntInclusive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "IntInclusive", true));
			this.txtIntInclusive.EditValue = "0.00";
			this.txtIntInclusive.Location = new System.Drawing.Point(3, 131);
			this.txtIntInclusive.Name = "txtIntInclusive";
			this.txtIntInclusive.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txtIntInclusive.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtIntInclusive.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txtIntInclusive.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.txtIntInclusive.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
			this.txtIntInclusive.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtIntInclusive.Properties.DisplayFormat.FormatString = "{0:N2}";
			this.txtIntInclusive.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtIntInclusive.Properties.ReadOnly = true;
			this.txtIntInclusive.Size = new System.Drawing.Size(76, 20);
			this.txtIntInclusive.TabIndex = 52;
			// 
			// txtIntVAT
			// 
			this.txtIntVAT.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "IntVAT", true));
			this.txtIntVAT.EditValue = "0.00";
			this.txtIntVAT.Location = new System.Drawing.Point(3, 89);
			this.txtIntVAT.Name = "txtIntVAT";
			this.txtIntVAT.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txtIntVAT.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtIntVAT.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txtIntVAT.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.txtIntVAT.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
			this.txtIntVAT.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtIntVAT.Properties.DisplayFormat.FormatString = "{0:N2}";
			this.txtIntVAT.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtIntVAT.Properties.ReadOnly = true;
			this.txtIntVAT.Size = new System.Drawing.Size(76, 20);
			this.txtIntVAT.TabIndex = 51;
			// 
			// txtIntExclusive
			// 
			this.txtIntExclusive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "IntExclusive", true));
			this.txtIntExclusive.EditValue = "0.00";
			this.txtIntExclusive.Location = new System.Drawing.Point(3, 68);
			this.txtIntExclusive.Name = "txtIntExclusive";
			this.txtIntExclusive.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txtIntExclusive.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtIntExclusive.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txtIntExclusive.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.txtIntExclusive.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
			this.txtIntExclusive.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtIntExclusive.Properties.DisplayFormat.FormatString = "{0:N2}";
			this.txtIntExclusive.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtIntExclusive.Properties.ReadOnly = true;
			this.txtIntExclusive.Size = new System.Drawing.Size(76, 20);
			this.txtIntExclusive.TabIndex = 50;
			// 
			// txtIntDiscount
			// 
			this.txtIntDiscount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "IntDiscount", true));
			this.txtIntDiscount.EditValue = "0.00";
			this.txtIntDiscount.Location = new System.Drawing.Point(3, 47);
			this.txtIntDiscount.Name = "txtIntDiscount";
			this.txtIntDiscount.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txtIntDiscount.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtIntDiscount.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txtIntDiscount.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.txtIntDiscount.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
			this.txtIntDiscount.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtIntDiscount.Properties.DisplayFormat.FormatString = "{0:N2}";
			this.txtIntDiscount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtIntDiscount.Properties.ReadOnly = true;
			this.txtIntDiscount.Size = new System.Drawing.Size(76, 20);
			this.txtIntDiscount.TabIndex = 49;
			// 
			// txtIntDiscPerc
			// 
			this.txtIntDiscPerc.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "DiscountPerc", true));
			this.txtIntDiscPerc.EditValue = "0.00";
			this.txtIntDiscPerc.Location = new System.Drawing.Point(3, 26);
			this.txtIntDiscPerc.Name = "txtIntDiscPerc";
			this.txtIntDiscPerc.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtIntDiscPerc.Properties.Appearance.Options.UseFont = true;
			this.txtIntDiscPerc.Properties.Appearance.Options.UseTextOptions = true;
			this.txtIntDiscPerc.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtIntDiscPerc.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txtIntDiscPerc.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtIntDiscPerc.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txtIntDiscPerc.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.txtIntDiscPerc.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
			this.txtIntDiscPerc.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtIntDiscPerc.Properties.DisplayFormat.FormatString = "{0:N2}";
			this.txtIntDiscPerc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtIntDiscPerc.Size = new System.Drawing.Size(76, 20);
			this.txtIntDiscPerc.TabIndex = 48;
			this.txtIntDiscPerc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIntDiscPerc_KeyDown);
			// 
			// txtIntSubTotal
			// 
			this.txtIntSubTotal.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "IntSubTotal", true));
			this.txtIntSubTotal.EditValue = "0.00";
			this.txtIntSubTotal.Location = new System.Drawing.Point(3, 5);
			this.txtIntSubTotal.Margin = new System.Windows.Forms.Padding(1);
			this.txtIntSubTotal.Name = "txtIntSubTotal";
			this.txtIntSubTotal.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txtIntSubTotal.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtIntSubTotal.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txtIntSubTotal.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.txtIntSubTotal.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
			this.txtIntSubTotal.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtIntSubTotal.Properties.DisplayFormat.FormatString = "{0:N2}";
			this.txtIntSubTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtIntSubTotal.Properties.ReadOnly = true;
			this.txtIntSubTotal.Size = new System.Drawing.Size(76, 20);
			this.txtIntSubTotal.TabIndex = 47;
			// 
			// labelControl19
			// 
			this.labelControl19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl19.Location = new System.Drawing.Point(866, 9);
			this.labelControl19.Name = "labelControl19";
			this.labelControl19.Size = new System.Drawing.Size(45, 13);
			this.labelControl19.TabIndex = 50;
			this.labelControl19.Text = "Sub Total";
			// 
			// labelControl22
			// 
			this.labelControl22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl22.Location = new System.Drawing.Point(867, 72);
			this.labelControl22.Name = "labelControl22";
			this.labelControl22.Size = new System.Drawing.Size(44, 13);
			this.labelControl22.TabIndex = 53;
			this.labelControl22.Text = "Exclusive";
			// 
			// lblDeposit
			// 
			this.lblDeposit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDeposit.Location = new System.Drawing.Point(685, 111);
			this.lblDeposit.Name = "lblDeposit";
			this.lblDeposit.Size = new System.Drawing.Size(59, 13);
			this.lblDeposit.TabIndex = 59;
			this.lblDeposit.Text = "Deposit Paid";
			this.lblDeposit.Visible = false;
			// 
			// labelControl20
			// 
			this.labelControl20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl20.Location = new System.Drawing.Point(856, 30);
			this.labelControl20.Name = "labelControl20";
			this.labelControl20.Size = new System.Drawing.Size(55, 13);
			this.labelControl20.TabIndex = 51;
			this.labelControl20.Text = "Discount %";
			// 
			// panelControl5
			// 
			this.panelControl5.Controls.Add(this.pnlScanLine);
			this.panelControl5.Location = new System.Drawing.Point(8, 3);
			this.panelControl5.Name = "panelControl5";
			this.panelControl5.Size = new System.Drawing.Size(752, 33);
			this.panelControl5.TabIndex = 58;
			// 
			// pnlScanLine
			// 
			this.pnlScanLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlScanLine.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlScanLine.Location = new System.Drawing.Point(2, 2);
			this.pnlScanLine.Name = "pnlScanLine";
			this.pnlScanLine.Size = new System.Drawing.Size(748, 29);
			this.pnlScanLine.TabIndex = 4;
			this.pnlScanLine.Visible = false;
			// 
			// labelControl21
			// 
			this.labelControl21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl21.Location = new System.Drawing.Point(871, 51);
			this.labelControl21.Name = "labelControl21";
			this.labelControl21.Size = new System.Drawing.Size(41, 13);
			this.labelControl21.TabIndex = 52;
			this.labelControl21.Text = "Discount";
			// 
			// txtNotes
			// 
			this.txtNotes.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "Notes", true));
			this.txtNotes.Location = new System.Drawing.Point(8, 42);
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txtNotes.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txtNotes.Size = new System.Drawing.Size(655, 105);
			this.txtNotes.TabIndex = 56;
			// 
			// chkAddress2
			// 
			this.chkAddress2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "UseAddr2", true));
			this.chkAddress2.Location = new System.Drawing.Point(680, 48);
			this.chkAddress2.Name = "chkAddress2";
			this.chkAddress2.Properties.Caption = "Use Address 2";
			this.chkAddress2.Size = new System.Drawing.Size(102, 19);
			this.chkAddress2.TabIndex = 50;
			// 
			// grpLocal
			// 
			this.grpLocal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.grpLocal.Controls.Add(this.txtRounding);
			this.grpLocal.Controls.Add(this.txtInclusive);
			this.grpLocal.Controls.Add(this.txtVAT);
			this.grpLocal.Controls.Add(this.txtExclusive);
			this.grpLocal.Controls.Add(this.txtDiscount);
			this.grpLocal.Controls.Add(this.txtDiscountPerc);
			this.grpLocal.Controls.Add(this.txtSubTotal);
			this.grpLocal.Dock = System.Windows.Forms.DockStyle.Right;
			this.grpLocal.Location = new System.Drawing.Point(918, 0);
			this.grpLocal.Name = "grpLocal";
			this.grpLocal.Size = new System.Drawing.Size(87, 155);
			this.grpLocal.TabIndex = 49;
			// 
			// txtRounding
			// 
			this.txtRounding.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "Rounding", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N2"));
			this.txtRounding.EditValue = "0.00";
			this.txtRounding.Location = new System.Drawing.Point(3, 110);
			this.txtRounding.Name = "txtRounding";
			this.txtRounding.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txtRounding.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtRounding.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txtRounding.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.txtRounding.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
			this.txtRounding.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtRounding.Properties.DisplayFormat.FormatString = "{0:N2}";
			this.txtRounding.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtRounding.Properties.ReadOnly = true;
			this.txtRounding.Size = new System.Drawing.Size(76, 20);
			this.txtRounding.TabIndex = 53;
			// 
			// txtInclusive
			// 
			this.txtInclusive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "Inclusive", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N2"));
			this.txtInclusive.EditValue = "0.00";
			this.txtInclusive.Location = new System.Drawing.Point(3, 131);
			this.txtInclusive.Name = "txtInclusive";
			this.txtInclusive.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txtInclusive.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtInclusive.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txtInclusive.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.txtInclusive.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
			this.txtInclusive.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtInclusive.Properties.DisplayFormat.FormatString = "{0:N2}";
			this.txtInclusive.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtInclusive.Properties.ReadOnly = true;
			this.txtInclusive.Size = new System.Drawing.Size(76, 20);
			this.txtInclusive.TabIndex = 52;
			// 
			// txtVAT
			// 
			this.txtVAT.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "VAT", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N2"));
			this.txtVAT.EditValue = "0.00";
			this.txtVAT.Location = new System.Drawing.Point(3, 89);
			this.txtVAT.Name = "txtVAT";
			this.txtVAT.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txtVAT.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtVAT.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txtVAT.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.txtVAT.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
			this.txtVAT.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtVAT.Properties.DisplayFormat.FormatString = "{0:N2}";
			this.txtVAT.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtVAT.Properties.ReadOnly = true;
			this.txtVAT.Size = new System.Drawing.Size(76, 20);
			this.txtVAT.TabIndex = 51;
			// 
			// txtExclusive
			// 
			this.txtExclusive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "Exclusive", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N2"));
			this.txtExclusive.EditValue = "0.00";
			this.txtExclusive.Location = new System.Drawing.Point(3, 68);
			this.txtExclusive.Name = "txtExclusive";
			this.txtExclusive.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txtExclusive.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtExclusive.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txtExclusive.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.txtExclusive.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
			this.txtExclusive.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtExclusive.Properties.DisplayFormat.FormatString = "{0:N2}";
			this.txtExclusive.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtExclusive.Properties.ReadOnly = true;
			this.txtExclusive.Size = new System.Drawing.Size(76, 20);
			this.txtExclusive.TabIndex = 50;
			// 
			// txtDiscount
			// 
			this.txtDiscount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "Discount", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N2"));
			this.txtDiscount.EditValue = "0.00";
			this.txtDiscount.Location = new System.Drawing.Point(3, 47);
			this.txtDiscount.Name = "txtDiscount";
			this.txtDiscount.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtDiscount.Properties.Appearance.Options.UseFont = true;
			this.txtDiscount.Properties.Appearance.Options.UseTextOptions = true;
			this.txtDiscount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtDiscount.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txtDiscount.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtDiscount.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txtDiscount.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.txtDiscount.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
			this.txtDiscount.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtDiscount.Properties.DisplayFormat.FormatString = "{0:N2}";
			this.txtDiscount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtDiscount.Properties.ReadOnly = true;
			this.txtDiscount.Size = new System.Drawing.Size(76, 20);
			this.txtDiscount.TabIndex = 49;
			// 
			// txtDiscountPerc
			// 
			this.txtDiscountPerc.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "DiscountPerc", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N2"));
			this.txtDiscountPerc.EditValue = "0.00";
			this.txtDiscountPerc.Location = new System.Drawing.Point(3, 26);
			this.txtDiscountPerc.Name = "txtDiscountPerc";
			this.txtDiscountPerc.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtDiscountPerc.Properties.Appearance.Options.UseFont = true;
			this.txtDiscountPerc.Properties.Appearance.Options.UseTextOptions = true;
			this.txtDiscountPerc.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtDiscountPerc.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
			this.txtDiscountPerc.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.txtDiscountPerc.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txtDiscountPerc.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtDiscountPerc.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txtDiscountPerc.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.txtDiscountPerc.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
			this.txtDiscountPerc.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtDiscountPerc.Properties.DisplayFormat.FormatString = "{0:N2}";
			this.txtDiscountPerc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtDiscountPerc.Size = new System.Drawing.Size(76, 20);
			this.txtDiscountPerc.TabIndex = 48;
			this.txtDiscountPerc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiscountPerc_KeyDown);
			// 
			// txtSubTotal
			// 
			this.txtSubTotal.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInvoiceHeader, "SubTotal", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N2"));
			this.txtSubTotal.EditValue = "0.00";
			this.txtSubTotal.Location = new System.Drawing.Point(3, 5);
			this.txtSubTotal.Margin = new System.Windows.Forms.Padding(1);
			this.txtSubTotal.Name = "txtSubTotal";
			this.txtSubTotal.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txtSubTotal.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtSubTotal.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txtSubTotal.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.txtSubTotal.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
			this.txtSubTotal.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtSubTotal.Properties.DisplayFormat.FormatString = "{0:N2}";
			this.txtSubTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtSubTotal.Properties.ReadOnly = true;
			this.txtSubTotal.Size = new System.Drawing.Size(76, 20);
			this.txtSubTotal.TabIndex = 47;
			// 
			// xtraTabPage2
			// 
			this.xtraTabPage2.Controls.Add(this.gridCSerial);
			this.xtraTabPage2.Controls.Add(this.panelControl8);
			this.xtraTabPage2.Name = "xtraTabPage2";
			this.xtraTabPage2.Size = new System.Drawing.Size(1003, 425);
			this.xtraTabPage2.Text = "Serial Numbers";
			// 
			// gridCSerial
			// 
			this.gridCSerial.DataSource = this.bsInvoiceSerials;
			this.gridCSerial.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridCSerial.Location = new System.Drawing.Point(0, 0);
			this.gridCSerial.MainView = this.gridVSerial;
			this.gridCSerial.Name = "gridCSerial";
			this.gridCSerial.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.rbtnDispatch,
			this.bbtnDispFirearm,
			this.bbtnFirearm});
			this.gridCSerial.Size = new System.Drawing.Size(1003, 399);
			this.gridCSerial.TabIndex = 1;
			this.gridCSerial.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridVSerial});
			// 
			// bsInvoiceSerials
			// 
			this.bsInvoiceSerials.DataSource = typeof(MelvinixDataLib.InvoiceSerial);
			// 
			// gridVSerial
			// 
			this.gridVSerial.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colPartNumber1,
			this.colSerialNumber1,
			this.colFARegID,
			this.colID,
			this.colInvoiceNumber1,
			this.colWarehouse1,
			this.colDispatch});
			this.gridVSerial.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
			this.gridVSerial.GridControl = this.gridCSerial;
			this.gridVSerial.Name = "gridVSerial";
			this.gridVSerial.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridVSerial.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gridVSerial.OptionsView.EnableAppearanceEvenRow = true;
			this.gridVSerial.OptionsView.EnableAppearanceOddRow = true;
			this.gridVSerial.OptionsView.ShowGroupPanel = false;
			this.gridVSerial.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridVSerial_RowClick);
			this.gridVSerial.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridVSerial_RowCellClick);
			this.gridVSerial.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridVSerial_FocusedRowChanged);
			this.gridVSerial.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridVSerial_CustomUnboundColumnData);
			this.gridVSerial.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridVSerial_ShowingEditor);
			// 
			// colPartNumber1
			// 
			this.colPartNumber1.Caption = "Itemcode";
			this.colPartNumber1.FieldName = "PartNumber";
			this.colPartNumber1.Name = "colPartNumber1";
			this.colPartNumber1.Visible = true;
			this.colPartNumber1.VisibleIndex = 0;
			this.colPartNumber1.Width = 126;
			// 
			// colSerialNumber1
			// 
			this.colSerialNumber1.Caption = "Serial#";
			this.colSerialNumber1.ColumnEdit = this.bbtnFirearm;
			this.colSerialNumber1.FieldName = "SerialNumber";
			this.colSerialNumber1.Name = "colSerialNumber1";
			this.colSerialNumber1.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			this.colSerialNumber1.Visible = true;
			this.colSerialNumber1.VisibleIndex = 1;
			this.colSerialNumber1.Width = 449;
			// 
			// bbtnFirearm
			// 
			this.bbtnFirearm.AutoHeight = false;
			this.bbtnFirearm.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), editorButtonImageOptions1, "", null, null, true)});
			this.bbtnFirearm.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.bbtnFirearm.Name = "bbtnFirearm";
			this.bbtnFirearm.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnFirearm_ButtonClick);
			// 
			// colFARegID
			// 
			this.colFARegID.FieldName = "FARegID";
			this.colFARegID.Name = "colFARegID";
			this.colFARegID.Width = 162;
			// 
			// colID
			// 
			this.colID.FieldName = "ID";
			this.colID.Name = "colID";
			this.colID.Width = 162;
			// 
			// colInvoiceNumber1
			// 
			this.colInvoiceNumber1.FieldName = "InvoiceNumber";
			this.colInvoiceNumber1.Name = "colInvoiceNumber1";
			this.colInvoiceNumber1.Width = 161;
			// 
			// colWarehouse1
			// 
			this.colWarehouse1.FieldName = "Warehouse";
			this.colWarehouse1.Name = "colWarehouse1";
			this.colWarehouse1.Width = 203;
			// 
			// colDispatch
			// 
			this.colDispatch.ColumnEdit = this.bbtnDispFirearm;
			this.colDispatch.FieldName = "colDispatch";
			this.colDispatch.Name = "colDispatch";
			this.colDispatch.OptionsColumn.FixedWidth = true;
			this.colDispatch.OptionsColumn.ShowCaption = false;
			this.colDispatch.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			this.colDispatch.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
			this.colDispatch.Visible = true;
			this.colDispatch.VisibleIndex = 2;
			this.colDispatch.Width = 80;
			// 
			// bbtnDispFirearm
			// 
			this.bbtnDispFirearm.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
			this.bbtnDispFirearm.AutoHeight = false;
			this.bbtnDispFirearm.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "Dispatch", 70, true, true, true, DevExpress.XtraEditors.ImageLocation.MiddleLeft, ((System.Drawing.Image)(resources.GetObject("bbtnDispFirearm.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), editorButtonImageOptions2, "", null, null, false)});
			this.bbtnDispFirearm.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.bbtnDispFirearm.Name = "bbtnDispFirearm";
			this.bbtnDispFirearm.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnDispFirearm_ButtonClick);
			// 
			// rbtnDispatch
			// 
			this.rbtnDispatch.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("rbtnDispatch.Appearance.Image")));
			this.rbtnDispatch.Appearance.Options.UseImage = true;
			this.rbtnDispatch.AutoHeight = false;
			this.rbtnDispatch.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Dispatch", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), editorButtonImageOptions3, "", null, null, true)});
			this.rbtnDispatch.Name = "rbtnDispatch";
			// 
			// panelControl8
			// 
			this.panelControl8.Controls.Add(this.btnFADocumentation);
			this.panelControl8.Controls.Add(this.btnPrintSerCustInfo);
			this.panelControl8.Controls.Add(this.btnDispatchAll);
			this.panelControl8.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl8.Location = new System.Drawing.Point(0, 399);
			this.panelControl8.Name = "panelControl8";
			this.panelControl8.Size = new System.Drawing.Size(1003, 26);
			this.panelControl8.TabIndex = 0;
			// 
			// btnFADocumentation
			// 
			this.btnFADocumentation.Dock = System.Windows.Forms.DockStyle.Right;
		}
	}
}
