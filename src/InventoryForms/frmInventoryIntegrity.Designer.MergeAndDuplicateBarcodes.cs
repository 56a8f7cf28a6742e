using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;

namespace MiraLin.InventoryForms
{
    public partial class frmInventoryIntegrity : XtraForm
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInventoryIntegrity));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.btnChangeAuditToMasterCode.Image = ((System.Drawing.Image)(resources.GetObject("btnChangeAuditToMasterCode.Image")));
            this.btnChangeAuditToMasterCode.Location = new System.Drawing.Point(374, 2);
            this.btnChangeAuditToMasterCode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnChangeAuditToMasterCode.Name = "btnChangeAuditToMasterCode";
            this.btnChangeAuditToMasterCode.Size = new System.Drawing.Size(214, 20);
            this.btnChangeAuditToMasterCode.TabIndex = 0;
            this.btnChangeAuditToMasterCode.Text = "Change Itemcode to Master code";
            this.btnChangeAuditToMasterCode.Click += new System.EventHandler(this.btnChangeAuditToMasterCode_Click);
            // 
            // groupControl7
            // 
            this.groupControl7.Controls.Add(this.gridControl8);
            this.groupControl7.Controls.Add(this.panelControl11);
            this.groupControl7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl7.Location = new System.Drawing.Point(2, 545);
            this.groupControl7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl7.Name = "groupControl7";
            this.groupControl7.Size = new System.Drawing.Size(594, 227);
            this.groupControl7.TabIndex = 1;
            this.groupControl7.Text = "Item Analysis";
            // 
            // gridControl8
            // 
            this.gridControl8.DataSource = this.bsItemAnalysis;
            this.gridControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl8.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl8.Location = new System.Drawing.Point(2, 20);
            this.gridControl8.MainView = this.gridView5;
            this.gridControl8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl8.Name = "gridControl8";
            this.gridControl8.Size = new System.Drawing.Size(590, 154);
            this.gridControl8.TabIndex = 239;
            this.gridControl8.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView5});
            // 
            // bsItemAnalysis
            // 
            this.bsItemAnalysis.DataSource = typeof(MiraLin.Inventories.ItemAnalysis);
            // 
            // gridView5
            // 
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn19,
            this.gridColumn20,
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn23});
            this.gridView5.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView5.GridControl = this.gridControl8;
            this.gridView5.GroupCount = 1;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView5.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView5.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView5.OptionsBehavior.ReadOnly = true;
            this.gridView5.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView5.OptionsView.EnableAppearanceOddRow = true;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            this.gridView5.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn15, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn13
            // 
            this.gridColumn13.FieldName = "TransType";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.AllowEdit = false;
            this.gridColumn13.OptionsColumn.AllowFocus = false;
            this.gridColumn13.OptionsColumn.FixedWidth = true;
            this.gridColumn13.OptionsColumn.ReadOnly = true;
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 0;
            // 
            // gridColumn14
            // 
            this.gridColumn14.FieldName = "TransDate";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.AllowEdit = false;
            this.gridColumn14.OptionsColumn.FixedWidth = true;
            this.gridColumn14.OptionsColumn.ReadOnly = true;
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 1;
            this.gridColumn14.Width = 80;
            // 
            // gridColumn15
            // 
            this.gridColumn15.FieldName = "Division";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 1;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "CS No";
            this.gridColumn16.FieldName = "CustSuppNo";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.AllowEdit = false;
            this.gridColumn16.OptionsColumn.AllowFocus = false;
            this.gridColumn16.OptionsColumn.FixedWidth = true;
            this.gridColumn16.OptionsColumn.ReadOnly = true;
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 2;
            this.gridColumn16.Width = 80;
            // 
            // gridColumn17
            // 
            this.gridColumn17.FieldName = "TransNo";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.FixedWidth = true;
            this.gridColumn17.OptionsColumn.ReadOnly = true;
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 3;
            this.gridColumn17.Width = 90;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Cons";
            this.gridColumn18.FieldName = "Consignment";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.OptionsColumn.AllowEdit = false;
            this.gridColumn18.OptionsColumn.AllowFocus = false;
            this.gridColumn18.OptionsColumn.AllowSize = false;
            this.gridColumn18.OptionsColumn.FixedWidth = true;
            this.gridColumn18.OptionsColumn.ReadOnly = true;
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 4;
            this.gridColumn18.Width = 50;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Qty";
            this.gridColumn19.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn19.FieldName = "Qty1";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.OptionsColumn.AllowEdit = false;
            this.gridColumn19.OptionsColumn.AllowSize = false;
            this.gridColumn19.OptionsColumn.FixedWidth = true;
            this.gridColumn19.OptionsColumn.ReadOnly = true;
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 5;
            this.gridColumn19.Width = 60;
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "Own Qty";
            this.gridColumn20.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn20.FieldName = "Qty2";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.OptionsColumn.AllowEdit = false;
            this.gridColumn20.OptionsColumn.AllowFocus = false;
            this.gridColumn20.OptionsColumn.AllowSize = false;
            this.gridColumn20.OptionsColumn.FixedWidth = true;
            this.gridColumn20.OptionsColumn.ReadOnly = true;
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 6;
            this.gridColumn20.Width = 60;
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Con Qty";
            this.gridColumn21.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn21.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn21.FieldName = "Qty3";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.OptionsColumn.AllowEdit = false;
            this.gridColumn21.OptionsColumn.AllowFocus = false;
            this.gridColumn21.OptionsColumn.AllowSize = false;
            this.gridColumn21.OptionsColumn.FixedWidth = true;
            this.gridColumn21.OptionsColumn.ReadOnly = true;
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 7;
            this.gridColumn21.Width = 60;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "OwnOH";
            this.gridColumn22.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn22.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn22.FieldName = "OHQty";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.OptionsColumn.AllowEdit = false;
            this.gridColumn22.OptionsColumn.AllowFocus = false;
            this.gridColumn22.OptionsColumn.AllowSize = false;
            this.gridColumn22.OptionsColumn.FixedWidth = true;
            this.gridColumn22.OptionsColumn.ReadOnly = true;
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 8;
            this.gridColumn22.Width = 60;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "ConsOH";
            this.gridColumn23.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn23.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn23.FieldName = "ConsOHQty";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.OptionsColumn.AllowEdit = false;
            this.gridColumn23.OptionsColumn.AllowFocus = false;
            this.gridColumn23.OptionsColumn.AllowSize = false;
            this.gridColumn23.OptionsColumn.FixedWidth = true;
            this.gridColumn23.OptionsColumn.ReadOnly = true;
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 9;
            this.gridColumn23.Width = 60;
            // 
            // panelControl11
            // 
            this.panelControl11.Controls.Add(this.btnChangeAllMergeItemCodes);
            this.panelControl11.Controls.Add(this.txtSelectedWH);
            this.panelControl11.Controls.Add(this.labelControl15);
            this.panelControl11.Controls.Add(this.labelControl14);
            this.panelControl11.Controls.Add(this.suConsQty);
            this.panelControl11.Controls.Add(this.suOwnQty);
            this.panelControl11.Controls.Add(this.btnAdjustMergedMasterOH);
            this.panelControl11.Controls.Add(this.labelControl13);
            this.panelControl11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl11.Location = new System.Drawing.Point(2, 174);
            this.panelControl11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Size = new System.Drawing.Size(590, 51);
            this.panelControl11.TabIndex = 1;
            // 
            // btnChangeAllMergeItemCodes
            // 
            this.btnChangeAllMergeItemCodes.Image = ((System.Drawing.Image)(resources.GetObject("btnChangeAllMergeItemCodes.Image")));
            this.btnChangeAllMergeItemCodes.Location = new System.Drawing.Point(5, 30);
            this.btnChangeAllMergeItemCodes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnChangeAllMergeItemCodes.Name = "btnChangeAllMergeItemCodes";
            this.btnChangeAllMergeItemCodes.Size = new System.Drawing.Size(212, 20);
            this.btnChangeAllMergeItemCodes.TabIndex = 249;
            this.btnChangeAllMergeItemCodes.Text = "Change All to Master Itemcode";
            this.btnChangeAllMergeItemCodes.Click += new System.EventHandler(this.btnChangeAllMergeItemCodes_Click);
            // 
            // txtSelectedWH
            // 
            this.txtSelectedWH.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsInventoryAliasAnalysisList, "Alias", true));
            this.txtSelectedWH.Location = new System.Drawing.Point(78, 6);
            this.txtSelectedWH.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSelectedWH.Name = "txtSelectedWH";
            this.txtSelectedWH.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSelectedWH.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSelectedWH.Properties.ReadOnly = true;
            this.txtSelectedWH.Size = new System.Drawing.Size(107, 20);
            this.txtSelectedWH.TabIndex = 248;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(6, 9);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(65, 13);
            this.labelControl15.TabIndex = 247;
            this.labelControl15.Text = "Selected WH:";
            // 
            // labelControl14
            // 
            this.labelControl14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl14.Location = new System.Drawing.Point(348, 9);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(49, 13);
            this.labelControl14.TabIndex = 246;
            this.labelControl14.Text = "Cons Qty:";
            // 
            // suConsQty
            // 
            this.suConsQty.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.suConsQty.Location = new System.Drawing.Point(402, 6);
            this.suConsQty.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.suConsQty.Name = "suConsQty";
            this.suConsQty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.suConsQty.Size = new System.Drawing.Size(45, 20);
            this.suConsQty.TabIndex = 245;
            // 
            // suOwnQty
            // 
            this.suOwnQty.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.suOwnQty.Location = new System.Drawing.Point(289, 6);
            this.suOwnQty.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.suOwnQty.Name = "suOwnQty";
            this.suOwnQty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.suOwnQty.Size = new System.Drawing.Size(55, 20);
            this.suOwnQty.TabIndex = 244;
            // 
            // btnAdjustMergedMasterOH
            // 
            this.btnAdjustMergedMasterOH.Image = ((System.Drawing.Image)(resources.GetObject("btnAdjustMergedMasterOH.Image")));
            this.btnAdjustMergedMasterOH.Location = new System.Drawing.Point(460, 5);
            this.btnAdjustMergedMasterOH.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAdjustMergedMasterOH.Name = "btnAdjustMergedMasterOH";
            this.btnAdjustMergedMasterOH.Size = new System.Drawing.Size(118, 20);
            this.btnAdjustMergedMasterOH.TabIndex = 243;
            this.btnAdjustMergedMasterOH.Text = "Adjust Master Qty";
            this.btnAdjustMergedMasterOH.Click += new System.EventHandler(this.btnAdjustMergedMasterOH_Click);
            // 
            // labelControl13
            // 
            this.labelControl13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl13.Location = new System.Drawing.Point(189, 9);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(95, 13);
            this.labelControl13.TabIndex = 241;
            this.labelControl13.Text = "Expected Own Qty:";
            // 
            // groupControl6
            // 
            this.groupControl6.Controls.Add(this.labelControl23);
            this.groupControl6.Controls.Add(this.dateEdit2);
            this.groupControl6.Controls.Add(this.btnViewInvItem);
            this.groupControl6.Controls.Add(this.textEdit14);
            this.groupControl6.Controls.Add(this.labelControl18);
            this.groupControl6.Controls.Add(this.textEdit15);
            this.groupControl6.Controls.Add(this.labelControl21);
            this.groupControl6.Controls.Add(this.textEdit16);
            this.groupControl6.Controls.Add(this.labelControl22);
            this.groupControl6.Controls.Add(this.labelControl33);
            this.groupControl6.Controls.Add(this.labelControl34);
            this.groupControl6.Controls.Add(this.textEdit3);
            this.groupControl6.Controls.Add(this.textEdit4);
            this.groupControl6.Controls.Add(this.labelControl20);
            this.groupControl6.Controls.Add(this.labelControl19);
            this.groupControl6.Controls.Add(this.txtConsOHQty);
            this.groupControl6.Controls.Add(this.txtOHQty);
            this.groupControl6.Controls.Add(this.labelControl12);
            this.groupControl6.Controls.Add(this.txtBarcode);
            this.groupControl6.Controls.Add(this.txtDescription);
            this.groupControl6.Controls.Add(this.labelControl11);
            this.groupControl6.Controls.Add(this.txtPartnumber);
            this.groupControl6.Controls.Add(this.labelControl4);
            this.groupControl6.Controls.Add(this.gridControl7);
            this.groupControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl6.Location = new System.Drawing.Point(2, 2);
            this.groupControl6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(594, 224);
            this.groupControl6.TabIndex = 0;
            this.groupControl6.Text = "Master Inventory Detail";
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(412, 82);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(79, 13);
            this.labelControl23.TabIndex = 263;
            this.labelControl23.Text = "Last Action Date";
            // 
            // dateEdit2
            // 
            this.dateEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMergeItemDetail, "LastActionDate", true));
            this.dateEdit2.EditValue = null;
            this.dateEdit2.Location = new System.Drawing.Point(496, 80);
            this.dateEdit2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dateEdit2.Name = "dateEdit2";
            this.dateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit2.Properties.ReadOnly = true;
            this.dateEdit2.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.dateEdit2.Size = new System.Drawing.Size(84, 20);
            this.dateEdit2.TabIndex = 262;
            // 
            // bsMergeItemDetail
            // 
            this.bsMergeItemDetail.DataSource = typeof(MiraLin.Inventories.MergeItemDetail);
            // 
            // btnViewInvItem
            // 
            this.btnViewInvItem.Image = ((System.Drawing.Image)(resources.GetObject("btnViewInvItem.Image")));
            this.btnViewInvItem.Location = new System.Drawing.Point(501, 102);
            this.btnViewInvItem.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnViewInvItem.Name = "btnViewInvItem";
            this.btnViewInvItem.Size = new System.Drawing.Size(80, 23);
            this.btnViewInvItem.TabIndex = 254;
            this.btnViewInvItem.Text = "View Item";
            this.btnViewInvItem.Click += new System.EventHandler(this.btnViewInvItem_Click);
            // 
            // textEdit14
            // 
            this.textEdit14.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMergeItemDetail, "InvBrand", true));
            this.textEdit14.Location = new System.Drawing.Point(239, 104);
            this.textEdit14.Name = "textEdit14";
            this.textEdit14.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEdit14.Properties.MaxLength = 100;
            this.textEdit14.Size = new System.Drawing.Size(119, 20);
            this.textEdit14.TabIndex = 252;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(201, 106);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(32, 13);
            this.labelControl18.TabIndex = 253;
            this.labelControl18.Text = "Brand:";
            // 
            // textEdit15
            // 
            this.textEdit15.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMergeItemDetail, "InvType", true));
            this.textEdit15.Location = new System.Drawing.Point(72, 104);
            this.textEdit15.Name = "textEdit15";
            this.textEdit15.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEdit15.Properties.MaxLength = 100;
            this.textEdit15.Size = new System.Drawing.Size(119, 20);
            this.textEdit15.TabIndex = 250;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(39, 106);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(28, 13);
            this.labelControl21.TabIndex = 251;
            this.labelControl21.Text = "Type:";
            // 
            // textEdit16
            // 
            this.textEdit16.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMergeItemDetail, "InvGroup", true));
            this.textEdit16.Location = new System.Drawing.Point(72, 80);
            this.textEdit16.Name = "textEdit16";
            this.textEdit16.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEdit16.Properties.MaxLength = 100;
            this.textEdit16.Size = new System.Drawing.Size(286, 20);
            this.textEdit16.TabIndex = 248;
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(34, 82);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(33, 13);
            this.labelControl22.TabIndex = 249;
            this.labelControl22.Text = "Group:";
            // 
            // labelControl33
            // 
            this.labelControl33.Location = new System.Drawing.Point(282, 58);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(30, 13);
            this.labelControl33.TabIndex = 247;
            this.labelControl33.Text = "Selling";
            // 
            // labelControl34
            // 
            this.labelControl34.Location = new System.Drawing.Point(200, 58);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(19, 13);
            this.labelControl34.TabIndex = 245;
            this.labelControl34.Text = "LRC";
            // 
            // textEdit3
            // 
            this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMergeItemDetail, "Selling", true));
            this.textEdit3.EditValue = "0";
            this.textEdit3.Location = new System.Drawing.Point(320, 55);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit3.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit3.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit3.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit3.Properties.ReadOnly = true;
            this.textEdit3.Size = new System.Drawing.Size(52, 20);
            this.textEdit3.TabIndex = 244;
            this.textEdit3.TabStop = false;
            // 
            // textEdit4
            // 
            this.textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMergeItemDetail, "Cost", true));
            this.textEdit4.EditValue = "0";
            this.textEdit4.Location = new System.Drawing.Point(224, 55);
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit4.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit4.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit4.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit4.Properties.ReadOnly = true;
            this.textEdit4.Size = new System.Drawing.Size(52, 20);
            this.textEdit4.TabIndex = 246;
            this.textEdit4.TabStop = false;
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(484, 58);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(39, 13);
            this.labelControl20.TabIndex = 243;
            this.labelControl20.Text = "ConsOH";
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(399, 58);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(15, 13);
            this.labelControl19.TabIndex = 241;
            this.labelControl19.Text = "OH";
            // 
            // txtConsOHQty
            // 
            this.txtConsOHQty.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMergeItemDetail, "ConsOH", true));
            this.txtConsOHQty.EditValue = "0";
            this.txtConsOHQty.Location = new System.Drawing.Point(528, 55);
            this.txtConsOHQty.Name = "txtConsOHQty";
            this.txtConsOHQty.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtConsOHQty.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtConsOHQty.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtConsOHQty.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtConsOHQty.Properties.ReadOnly = true;
            this.txtConsOHQty.Size = new System.Drawing.Size(52, 20);
            this.txtConsOHQty.TabIndex = 240;
            this.txtConsOHQty.TabStop = false;
            // 
            // txtOHQty
            // 
            this.txtOHQty.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMergeItemDetail, "OH", true));
            this.txtOHQty.EditValue = "0";
            this.txtOHQty.Location = new System.Drawing.Point(419, 55);
            this.txtOHQty.Name = "txtOHQty";
            this.txtOHQty.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtOHQty.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtOHQty.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtOHQty.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOHQty.Properties.ReadOnly = true;
            this.txtOHQty.Size = new System.Drawing.Size(52, 20);
            this.txtOHQty.TabIndex = 242;
            this.txtOHQty.TabStop = false;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(27, 58);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(39, 13);
            this.labelControl12.TabIndex = 238;
            this.labelControl12.Text = "Barcode";
            // 
            // txtBarcode
            // 
            this.txtBarcode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMergeItemDetail, "Barcode", true));
            this.txtBarcode.Location = new System.Drawing.Point(72, 55);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBarcode.Properties.MaxLength = 30;
            this.txtBarcode.Size = new System.Drawing.Size(119, 20);
            this.txtBarcode.TabIndex = 239;
            // 
            // txtDescription
            // 
            this.txtDescription.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMergeItemDetail, "Desc", true));
            this.txtDescription.Location = new System.Drawing.Point(310, 32);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescription.Properties.MaxLength = 100;
            this.txtDescription.Size = new System.Drawing.Size(270, 20);
            this.txtDescription.TabIndex = 236;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(248, 35);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(57, 13);
            this.labelControl11.TabIndex = 237;
            this.labelControl11.Text = "Description:";
            // 
            // txtPartnumber
            // 
            this.txtPartnumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMergeItemDetail, "PartNumber", true));
            this.txtPartnumber.Location = new System.Drawing.Point(72, 31);
            this.txtPartnumber.Name = "txtPartnumber";
            this.txtPartnumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtPartnumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtPartnumber.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPartnumber.Properties.MaxLength = 30;
            this.txtPartnumber.Properties.ReadOnly = true;
            this.txtPartnumber.Size = new System.Drawing.Size(169, 20);
            this.txtPartnumber.TabIndex = 234;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 34);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(54, 13);
            this.labelControl4.TabIndex = 235;
            this.labelControl4.Text = "Item Code:";
            // 
            // gridControl7
            // 
            this.gridControl7.DataSource = this.bsItemInvWarehouse;
            this.gridControl7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridControl7.Location = new System.Drawing.Point(2, 133);
            this.gridControl7.MainView = this.gvMergeWarehouse;
            this.gridControl7.Name = "gridControl7";
            this.gridControl7.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit2});
            this.gridControl7.Size = new System.Drawing.Size(590, 89);
            this.gridControl7.TabIndex = 233;
            this.gridControl7.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMergeWarehouse});
            // 
            // bsItemInvWarehouse
            // 
            this.bsItemInvWarehouse.DataSource = typeof(MiraLin.Inventories.ItemInvWarehouse);
            // 
            // gvMergeWarehouse
            // 
            this.gvMergeWarehouse.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn6,
            this.gridColumn7});
            this.gvMergeWarehouse.GridControl = this.gridControl7;
            this.gvMergeWarehouse.Name = "gvMergeWarehouse";
            this.gvMergeWarehouse.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvMergeWarehouse.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvMergeWarehouse.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvMergeWarehouse.OptionsView.EnableAppearanceEvenRow = true;
            this.gvMergeWarehouse.OptionsView.EnableAppearanceOddRow = true;
            this.gvMergeWarehouse.OptionsView.ShowFooter = true;
            this.gvMergeWarehouse.OptionsView.ShowGroupPanel = false;
            this.gvMergeWarehouse.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvMergeWarehouse_RowClick);
            this.gvMergeWarehouse.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvMergeWarehouse_FocusedRowChanged);
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Warehouse";
            this.gridColumn6.FieldName = "Warehouse";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.OptionsColumn.AllowFocus = false;
            this.gridColumn6.OptionsColumn.ReadOnly = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 0;
            this.gridColumn6.Width = 216;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "OH";
            this.gridColumn7.FieldName = "OnHandQty";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.OptionsColumn.AllowFocus = false;
            this.gridColumn7.OptionsColumn.AllowSize = false;
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.OptionsColumn.ReadOnly = true;
            this.gridColumn7.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "OnHandQty", "{0:0.##}")});
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 1;
            this.gridColumn7.Width = 45;
            // 
            // repositoryItemButtonEdit2
            // 
            this.repositoryItemButtonEdit2.AutoHeight = false;
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonEdit2.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.pgpAnalizeMergedItems);
            this.groupControl4.Controls.Add(this.gridControl5);
            this.groupControl4.Controls.Add(this.panelControl8);
            this.groupControl4.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl4.Location = new System.Drawing.Point(0, 0);
            this.groupControl4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(292, 774);
            this.groupControl4.TabIndex = 0;
            this.groupControl4.Text = "Merged Items";
            // 
            // pgpAnalizeMergedItems
            // 
            this.pgpAnalizeMergedItems.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpAnalizeMergedItems.Appearance.Options.UseBackColor = true;
            this.pgpAnalizeMergedItems.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgpAnalizeMergedItems.AppearanceCaption.Options.UseFont = true;
            this.pgpAnalizeMergedItems.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pgpAnalizeMergedItems.AppearanceDescription.Options.UseFont = true;
            this.pgpAnalizeMergedItems.Description = "Analyzing Merged Items ...";
            this.pgpAnalizeMergedItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.pgpAnalizeMergedItems.Location = new System.Drawing.Point(2, 20);
            this.pgpAnalizeMergedItems.Name = "pgpAnalizeMergedItems";
            this.pgpAnalizeMergedItems.Size = new System.Drawing.Size(288, 42);
            this.pgpAnalizeMergedItems.TabIndex = 45;
            this.pgpAnalizeMergedItems.Text = "progressPanel2";
            this.pgpAnalizeMergedItems.Visible = false;
            // 
            // panelControl8
            // 
            this.panelControl8.Controls.Add(this.btnCleanUpMergeItems);
            this.panelControl8.Controls.Add(this.btnLoadMergedList);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl8.Location = new System.Drawing.Point(2, 741);
            this.panelControl8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(288, 31);
            this.panelControl8.TabIndex = 2;
            // 
            // btnCleanUpMergeItems
            // 
            this.btnCleanUpMergeItems.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCleanUpMergeItems.Image = ((System.Drawing.Image)(resources.GetObject("btnCleanUpMergeItems.Image")));
            this.btnCleanUpMergeItems.Location = new System.Drawing.Point(2, 2);
            this.btnCleanUpMergeItems.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCleanUpMergeItems.Name = "btnCleanUpMergeItems";
            this.btnCleanUpMergeItems.Size = new System.Drawing.Size(86, 27);
            this.btnCleanUpMergeItems.TabIndex = 223;
            this.btnCleanUpMergeItems.Text = "Cleanup";
            this.btnCleanUpMergeItems.Click += new System.EventHandler(this.btnCleanUpMergeItems_Click);
            // 
            // btnLoadMergedList
            // 
            this.btnLoadMergedList.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnLoadMergedList.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadMergedList.Image")));
            this.btnLoadMergedList.Location = new System.Drawing.Point(151, 2);
            this.btnLoadMergedList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLoadMergedList.Name = "btnLoadMergedList";
            this.btnLoadMergedList.Size = new System.Drawing.Size(135, 27);
            this.btnLoadMergedList.TabIndex = 222;
            this.btnLoadMergedList.Text = "Load Merged Items";
            this.btnLoadMergedList.Click += new System.EventHandler(this.btnLoadMergedList_Click);
            // 
            // xtpDuplicateBarcodes
            // 
            this.xtpDuplicateBarcodes.Controls.Add(this.groupControl12);
            this.xtpDuplicateBarcodes.Controls.Add(this.groupControl11);
            this.xtpDuplicateBarcodes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xtpDuplicateBarcodes.Name = "xtpDuplicateBarcodes";
            this.xtpDuplicateBarcodes.Size = new System.Drawing.Size(1529, 774);
            this.xtpDuplicateBarcodes.Text = "Duplicate Barcodes";
            // 
            // groupControl12
            // 
            this.groupControl12.Controls.Add(this.panelControl21);
            this.groupControl12.Controls.Add(this.gridControl12);
            this.groupControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl12.Location = new System.Drawing.Point(240, 0);
            this.groupControl12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl12.Name = "groupControl12";
            this.groupControl12.Size = new System.Drawing.Size(1289, 774);
            this.groupControl12.TabIndex = 2;
            this.groupControl12.Text = "Barcode Item List";
            this.groupControl12.Paint += new System.Windows.Forms.PaintEventHandler(this.groupControl12_Paint);
            // 
            // panelControl21
            // 
            this.panelControl21.Controls.Add(this.chkMoveCostAndSelling);
            this.panelControl21.Controls.Add(this.chkCombineQty);
            this.panelControl21.Controls.Add(this.btnRemoveMerge);
            this.panelControl21.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl21.Location = new System.Drawing.Point(2, 172);
            this.panelControl21.Name = "panelControl21";
            this.panelControl21.Size = new System.Drawing.Size(1285, 26);
            this.panelControl21.TabIndex = 4;
            // 
            // chkMoveCostAndSelling
            // 
            this.chkMoveCostAndSelling.Dock = System.Windows.Forms.DockStyle.Right;
            this.chkMoveCostAndSelling.EditValue = true;
            this.chkMoveCostAndSelling.Location = new System.Drawing.Point(822, 2);
            this.chkMoveCostAndSelling.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkMoveCostAndSelling.Name = "chkMoveCostAndSelling";
            this.chkMoveCostAndSelling.Properties.Caption = "Move Cost && Selling to Master";
            this.chkMoveCostAndSelling.Size = new System.Drawing.Size(176, 19);
            this.chkMoveCostAndSelling.TabIndex = 2;
            // 
            // chkCombineQty
            // 
            this.chkCombineQty.Dock = System.Windows.Forms.DockStyle.Right;
            this.chkCombineQty.EditValue = true;
            this.chkCombineQty.Location = new System.Drawing.Point(998, 2);
            this.chkCombineQty.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkCombineQty.Name = "chkCombineQty";
            this.chkCombineQty.Properties.Caption = "Combine Quantities";
            this.chkCombineQty.Size = new System.Drawing.Size(128, 19);
            this.chkCombineQty.TabIndex = 3;
            // 
            // btnRemoveMerge
            // 
            this.btnRemoveMerge.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRemoveMerge.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveMerge.Image")));
            this.btnRemoveMerge.Location = new System.Drawing.Point(1126, 2);
            this.btnRemoveMerge.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRemoveMerge.Name = "btnRemoveMerge";
            this.btnRemoveMerge.Size = new System.Drawing.Size(157, 22);
            this.btnRemoveMerge.TabIndex = 1;
            this.btnRemoveMerge.Text = "Remove Selected Record";
            this.btnRemoveMerge.Click += new System.EventHandler(this.btnRemoveMerge_Click);
            // 
            // groupControl11
            // 
            this.groupControl11.Controls.Add(this.lstBarcodes);
            this.groupControl11.Controls.Add(this.panelControl12);
            this.groupControl11.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl11.Location = new System.Drawing.Point(0, 0);
            this.groupControl11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl11.Name = "groupControl11";
            this.groupControl11.Size = new System.Drawing.Size(240, 774);
            this.groupControl11.TabIndex = 1;
            this.groupControl11.Text = "Duplicate Barcodes";
            // 
            // lstBarcodes
            // 
            this.lstBarcodes.DataSource = this.bsDuplicateBarcode;
            this.lstBarcodes.DisplayMember = "Barcode";
            this.lstBarcodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstBarcodes.Location = new System.Drawing.Point(2, 20);
            this.lstBarcodes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lstBarcodes.Name = "lstBarcodes";
            this.lstBarcodes.Size = new System.Drawing.Size(236, 721);
            this.lstBarcodes.TabIndex = 2;
            this.lstBarcodes.ValueMember = "Barcode";
            this.lstBarcodes.SelectedIndexChanged += new System.EventHandler(this.lstBarcodes_SelectedIndexChanged);
            // 
            // bsDuplicateBarcode
            // 
            this.bsDuplicateBarcode.DataSource = typeof(MiraLin.Inventories.DuplicateBarcode);
            // 
            // panelControl12
            // 
            this.panelControl12.Controls.Add(this.chkMaster);
            this.panelControl12.Controls.Add(this.btnLoadDuplicateBarcodes);
            this.panelControl12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl12.Location = new System.Drawing.Point(2, 741);
            this.panelControl12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl12.Name = "panelControl12";
            this.panelControl12.Size = new System.Drawing.Size(236, 31);
            this.panelControl12.TabIndex = 2;
            // 
            // chkMaster
            // 
            this.chkMaster.Location = new System.Drawing.Point(4, 7);
            this.chkMaster.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkMaster.Name = "chkMaster";
            this.chkMaster.Properties.Caption = "Check Master";
            this.chkMaster.Size = new System.Drawing.Size(89, 19);
            this.chkMaster.TabIndex = 1;
            // 
            // btnLoadDuplicateBarcodes
            // 
            this.btnLoadDuplicateBarcodes.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnLoadDuplicateBarcodes.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadDuplicateBarcodes.Image")));
            this.btnLoadDuplicateBarcodes.Location = new System.Drawing.Point(117, 2);
            this.btnLoadDuplicateBarcodes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLoadDuplicateBarcodes.Name = "btnLoadDuplicateBarcodes";
            this.btnLoadDuplicateBarcodes.Size = new System.Drawing.Size(117, 27);
            this.btnLoadDuplicateBarcodes.TabIndex = 222;
            this.btnLoadDuplicateBarcodes.Text = "Load Duplicates";
            this.btnLoadDuplicateBarcodes.Click += new System.EventHandler(this.btnLoadDuplicateBarcodes_Click);
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.groupControl14);
            this.xtraTabPage5.Controls.Add(this.groupControl13);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(1529, 774);
            this.xtraTabPage5.Text = "Duplicate Itemcodes";
            // 
            // groupControl14
            // 
            this.groupControl14.Controls.Add(this.groupControl15);
            this.groupControl14.Controls.Add(this.panelControl22);
            this.groupControl14.Controls.Add(this.gridControl15);
            this.groupControl14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl14.Location = new System.Drawing.Point(240, 0);
            this.groupControl14.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl14.Name = "groupControl14";
            this.groupControl14.Size = new System.Drawing.Size(1289, 774);
            this.groupControl14.TabIndex = 3;
            this.groupControl14.Text = "Itemcode List";
            // 
            // groupControl15
            // 
            this.groupControl15.Controls.Add(this.gcMasterWHUpdate);
            this.groupControl15.Controls.Add(this.groupControl17);
            this.groupControl15.Controls.Add(this.groupControl16);
            this.groupControl15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl15.Location = new System.Drawing.Point(2, 198);
            this.groupControl15.Name = "groupControl15";
            this.groupControl15.Size = new System.Drawing.Size(1285, 574);
            this.groupControl15.TabIndex = 6;
            this.groupControl15.Text = "Warehouse Processing";
            // 
            // gcMasterWHUpdate
            // 
            this.gcMasterWHUpdate.Controls.Add(this.pgbUpdateRecordsWH);
            this.gcMasterWHUpdate.Controls.Add(this.btnChangeRecordsWareHouse);
            this.gcMasterWHUpdate.Controls.Add(this.lueChangeRecordWH);
            this.gcMasterWHUpdate.Controls.Add(this.labelControl26);
            this.gcMasterWHUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMasterWHUpdate.Location = new System.Drawing.Point(999, 20);
            this.gcMasterWHUpdate.Name = "gcMasterWHUpdate";
            this.gcMasterWHUpdate.Size = new System.Drawing.Size(284, 552);
            this.gcMasterWHUpdate.TabIndex = 5;
            this.gcMasterWHUpdate.Text = "Master WH Updaters";
            // 
            // pgbUpdateRecordsWH
            // 
            this.pgbUpdateRecordsWH.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgbUpdateRecordsWH.Appearance.Options.UseBackColor = true;
            this.pgbUpdateRecordsWH.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgbUpdateRecordsWH.AppearanceCaption.Options.UseFont = true;
            this.pgbUpdateRecordsWH.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pgbUpdateRecordsWH.AppearanceDescription.Options.UseFont = true;
            this.pgbUpdateRecordsWH.Description = "Updating Records ...";
            this.pgbUpdateRecordsWH.Dock = System.Windows.Forms.DockStyle.Top;
            this.pgbUpdateRecordsWH.Location = new System.Drawing.Point(2, 20);
            this.pgbUpdateRecordsWH.Name = "pgbUpdateRecordsWH";
            this.pgbUpdateRecordsWH.Size = new System.Drawing.Size(280, 42);
            this.pgbUpdateRecordsWH.TabIndex = 62;
        }
    }
}
