using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using MelvinixDataLib.PartsDLLINQ;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Designer;
using MelvinixReports.BinLocations;
using MelvinixInventoryMan.InventoryForms.Dashboard;
using System.Drawing;
using MelvinixDataLib.InventoryDLLINQ;
using Inventories;
using MelvinixItemAudits;
using Branches;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;

namespace MiraLin.InventoryForms
{

    

    #region Form Designer

    public partial class frmInventoryIntegrity
    {
        private void InitializeComponentPart3()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmInventoryIntegrity));
            gridControl17.MainView = gvDuplWHMaster;
            gridControl17.Name = "gridControl17";
            gridControl17.Size = new System.Drawing.Size(536, 480);
            gridControl17.TabIndex = 3;
            gridControl17.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
            {
                gvDuplWHMaster,
                gvDuplWHInfo
            });
            bsDuplicateWHMasterItem.DataSource = typeof(DuplicateWHMasterItem);
            gvDuplWHMaster.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                colID6,
                colPartNumber8,
                colDescription6,
                colOnHandQty4,
                colConsOHQty4
            });
            gvDuplWHMaster.GridControl = gridControl17;
            gvDuplWHMaster.Name = "gvDuplWHMaster";
            gvDuplWHMaster.OptionsSelection.CheckBoxSelectorColumnWidth = 30;
            gvDuplWHMaster.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvDuplWHMaster.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvDuplWHMaster.OptionsSelection.MultiSelect = true;
            gvDuplWHMaster.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            gvDuplWHMaster.OptionsView.ColumnAutoWidth = false;
            gvDuplWHMaster.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            gvDuplWHMaster.OptionsView.EnableAppearanceEvenRow = true;
            gvDuplWHMaster.OptionsView.ShowGroupPanel = false;
            colID6.FieldName = "ID";
            colID6.Name = "colID6";
            colPartNumber8.FieldName = "PartNumber";
            colPartNumber8.Name = "colPartNumber8";
            colPartNumber8.Visible = true;
            colPartNumber8.VisibleIndex = 1;
            colPartNumber8.Width = 126;
            colDescription6.FieldName = "Description";
            colDescription6.Name = "colDescription6";
            colDescription6.Visible = true;
            colDescription6.VisibleIndex = 2;
            colDescription6.Width = 253;
            colOnHandQty4.FieldName = "OnHandQty";
            colOnHandQty4.Name = "colOnHandQty4";
            colOnHandQty4.Visible = true;
            colOnHandQty4.VisibleIndex = 3;
            colOnHandQty4.Width = 45;
            colConsOHQty4.FieldName = "ConsOHQty";
            colConsOHQty4.Name = "colConsOHQty4";
            colConsOHQty4.Visible = true;
            colConsOHQty4.VisibleIndex = 4;
            colConsOHQty4.Width = 50;
            colExpectedOHQty.Caption = "Exp Own";
            colExpectedOHQty.FieldName = "ExpectedOHQty";
            colExpectedOHQty.Name = "colExpectedOHQty";
            colExpectedOHQty.OptionsColumn.AllowEdit = false;
            colExpectedOHQty.OptionsColumn.AllowFocus = false;
            colExpectedOHQty.OptionsColumn.AllowSize = false;
            colExpectedOHQty.OptionsColumn.FixedWidth = true;
            colExpectedOHQty.OptionsColumn.ReadOnly = true;
            colExpectedOHQty.Visible = true;
            colExpectedOHQty.VisibleIndex = 18;
            colExpectedOHQty.Width = 50;
            colCurrentOHQty1.Caption = "OH Own";
            colCurrentOHQty1.FieldName = "CurrentOHQty";
            colCurrentOHQty1.Name = "colCurrentOHQty1";
            colCurrentOHQty1.OptionsColumn.AllowEdit = false;
            colCurrentOHQty1.OptionsColumn.AllowFocus = false;
            colCurrentOHQty1.OptionsColumn.AllowSize = false;
            colCurrentOHQty1.OptionsColumn.FixedWidth = true;
            colCurrentOHQty1.OptionsColumn.ReadOnly = true;
            colCurrentOHQty1.Visible = true;
            colCurrentOHQty1.VisibleIndex = 16;
            colCurrentOHQty1.Width = 50;
            colExpectedConsOHQty.Caption = "Exp Cons";
            colExpectedConsOHQty.FieldName = "ExpectedConsOHQty";
            colExpectedConsOHQty.Name = "colExpectedConsOHQty";
            colExpectedConsOHQty.OptionsColumn.AllowEdit = false;
            colExpectedConsOHQty.OptionsColumn.AllowFocus = false;
            colExpectedConsOHQty.OptionsColumn.AllowSize = false;
            colExpectedConsOHQty.OptionsColumn.FixedWidth = true;
            colExpectedConsOHQty.OptionsColumn.ReadOnly = true;
            colExpectedConsOHQty.Visible = true;
            colExpectedConsOHQty.VisibleIndex = 19;
            colExpectedConsOHQty.Width = 50;
            colCurrentConsOHQty1.Caption = "OH Cons";
            colCurrentConsOHQty1.FieldName = "CurrentConsOHQty";
            colCurrentConsOHQty1.Name = "colCurrentConsOHQty1";
            colCurrentConsOHQty1.OptionsColumn.AllowEdit = false;
            colCurrentConsOHQty1.OptionsColumn.AllowFocus = false;
            colCurrentConsOHQty1.OptionsColumn.AllowSize = false;
            colCurrentConsOHQty1.OptionsColumn.FixedWidth = true;
            colCurrentConsOHQty1.OptionsColumn.ReadOnly = true;
            colCurrentConsOHQty1.Visible = true;
            colCurrentConsOHQty1.VisibleIndex = 17;
            colCurrentConsOHQty1.Width = 50;
            colLastGRVCost1.DisplayFormat.FormatString = "{0:N2}";
            colLastGRVCost1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colLastGRVCost1.FieldName = "LastGRVCost";
            colLastGRVCost1.Name = "colLastGRVCost1";
            colLastGRVCost1.OptionsColumn.AllowEdit = false;
            colLastGRVCost1.OptionsColumn.AllowFocus = false;
            colLastGRVCost1.OptionsColumn.AllowSize = false;
            colLastGRVCost1.OptionsColumn.FixedWidth = true;
            colLastGRVCost1.OptionsColumn.ReadOnly = true;
            colLastGRVCost1.Visible = true;
            colLastGRVCost1.VisibleIndex = 6;
            colLastGRVCost1.Width = 80;
            colLastSelling2.DisplayFormat.FormatString = "{0:N2}";
            colLastSelling2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colLastSelling2.FieldName = "LastSelling";
            colLastSelling2.Name = "colLastSelling2";
            colLastSelling2.OptionsColumn.AllowEdit = false;
            colLastSelling2.OptionsColumn.AllowFocus = false;
            colLastSelling2.OptionsColumn.AllowSize = false;
            colLastSelling2.OptionsColumn.FixedWidth = true;
            colLastSelling2.OptionsColumn.ReadOnly = true;
            colLastSelling2.Visible = true;
            colLastSelling2.VisibleIndex = 8;
            colLastSelling2.Width = 80;
            colCurrentOHQty2.FieldName = "CurrentOHQty";
            colCurrentOHQty2.Name = "colCurrentOHQty2";
            colCurrentOHQty2.Visible = true;
            colCurrentOHQty2.VisibleIndex = 3;
            colCurrentOHQty2.Width = 83;
            panelControl1.Controls.Add(btnClose);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelControl1.Location = new System.Drawing.Point(0, 830);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(1541, 27);
            panelControl1.TabIndex = 12;
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            btnClose.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnClose.Image");
            btnClose.Location = new System.Drawing.Point(2, 2);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(90, 23);
            btnClose.TabIndex = 8;
            btnClose.Text = "Close";
            btnClose.Click += new System.EventHandler(btnClose_Click);
            xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            xtraTabControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = xtraTabPage2;
            xtraTabControl1.Size = new System.Drawing.Size(1541, 830);
            xtraTabControl1.TabIndex = 13;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[]
            {
                xtraTabPage2,
                xtraTabPage1,
                xtDuplicateAliasBarcodes,
                xtraTabPage6,
                xtraTabPage9
            });
            xtraTabPage2.Controls.Add(xtraTabControl2);
            xtraTabPage2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            xtraTabPage2.Name = "xtraTabPage2";
            xtraTabPage2.Size = new System.Drawing.Size(1535, 802);
            xtraTabPage2.Text = "All Stock";
            xtraTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl2.Location = new System.Drawing.Point(0, 0);
            xtraTabControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            xtraTabControl2.Name = "xtraTabControl2";
            xtraTabControl2.SelectedTabPage = xtraTabPage3;
            xtraTabControl2.Size = new System.Drawing.Size(1535, 802);
            xtraTabControl2.TabIndex = 0;
            xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[]
            {
                xtraTabPage3,
                xtpDuplicateBarcodes,
                xtraTabPage5,
                xtpAnaliseOHQty,
                xtraTabPage4,
                xtraTabPage7,
                xtraTabPage8
            });
            xtraTabPage3.Controls.Add(panelControl15);
            xtraTabPage3.Controls.Add(panelControl10);
            xtraTabPage3.Controls.Add(groupControl4);
            xtraTabPage3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            xtraTabPage3.Name = "xtraTabPage3";
            xtraTabPage3.Size = new System.Drawing.Size(1529, 774);
            xtraTabPage3.Text = "Analise Merged Items";
            panelControl15.Controls.Add(groupControl10);
            panelControl15.Controls.Add(groupControl9);
            panelControl15.Controls.Add(groupControl8);
            panelControl15.Controls.Add(grpDashboardData);
            panelControl15.Dock = System.Windows.Forms.DockStyle.Left;
            panelControl15.Location = new System.Drawing.Point(890, 0);
            panelControl15.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            panelControl15.Name = "panelControl15";
            panelControl15.Size = new System.Drawing.Size(435, 774);
            panelControl15.TabIndex = 3;
            groupControl10.Controls.Add(gridControl11);
            groupControl10.Dock = System.Windows.Forms.DockStyle.Top;
            groupControl10.Location = new System.Drawing.Point(2, 614);
            groupControl10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            groupControl10.Name = "groupControl10";
            groupControl10.Size = new System.Drawing.Size(431, 130);
            groupControl10.TabIndex = 3;
            groupControl10.Text = "Credits";
            gridControl11.DataSource = bsBranchCredit;
            gridControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl11.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridControl11.Location = new System.Drawing.Point(2, 20);
            gridControl11.MainView = gridView7;
            gridControl11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridControl11.Name = "gridControl11";
            gridControl11.Size = new System.Drawing.Size(427, 108);
            gridControl11.TabIndex = 0;
            gridControl11.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
            {
                gridView7
            });
            bsBranchCredit.DataSource = typeof(BranchCredit);
            gridView7.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                colID2,
                colBranchID2,
                colBranchName2,
                colTotalCredit,
                colCreditCost,
                colCreditNoteDate,
                colIsWholesale1,
                colSalesman1,
                colWarehouse3,
                colItemCode1,
                colInvGroup1,
                colInvType1,
                colInvBrand1,
                colCreditNoteNumber,
                colCustomerNumber1,
                colInvoiceNumber1,
                colTAX1
            });
            gridView7.GridControl = gridControl11;
            gridView7.Name = "gridView7";
            gridView7.OptionsView.ShowFooter = true;
            gridView7.OptionsView.ShowGroupPanel = false;
            colID2.FieldName = "ID";
            colID2.Name = "colID2";
            colBranchID2.FieldName = "BranchID";
            colBranchID2.Name = "colBranchID2";
            colBranchName2.FieldName = "BranchName";
            colBranchName2.Name = "colBranchName2";
            colTotalCredit.FieldName = "TotalCredit";
            colTotalCredit.Name = "colTotalCredit";
            colTotalCredit.Visible = true;
            colTotalCredit.VisibleIndex = 0;
            colCreditCost.FieldName = "CreditCost";
            colCreditCost.Name = "colCreditCost";
            colCreditCost.Visible = true;
            colCreditCost.VisibleIndex = 2;
            colCreditNoteDate.FieldName = "CreditNoteDate";
            colCreditNoteDate.Name = "colCreditNoteDate";
            colCreditNoteDate.OptionsColumn.AllowEdit = false;
            colCreditNoteDate.OptionsColumn.AllowFocus = false;
            colCreditNoteDate.OptionsColumn.AllowSize = false;
            colCreditNoteDate.OptionsColumn.FixedWidth = true;
            colCreditNoteDate.OptionsColumn.ReadOnly = true;
            colCreditNoteDate.Visible = true;
            colCreditNoteDate.VisibleIndex = 1;
            colCreditNoteDate.Width = 80;
            colIsWholesale1.FieldName = "IsWholesale";
            colIsWholesale1.Name = "colIsWholesale1";
            colSalesman1.FieldName = "Salesman";
            colSalesman1.Name = "colSalesman1";
            colWarehouse3.FieldName = "Warehouse";
            colWarehouse3.Name = "colWarehouse3";
            colItemCode1.FieldName = "ItemCode";
            colItemCode1.Name = "colItemCode1";
            colItemCode1.Visible = true;
            colItemCode1.VisibleIndex = 3;
            colInvGroup1.FieldName = "InvGroup";
            colInvGroup1.Name = "colInvGroup1";
            colInvType1.FieldName = "InvType";
            colInvType1.Name = "colInvType1";
            colInvBrand1.FieldName = "InvBrand";
            colInvBrand1.Name = "colInvBrand1";
            colCreditNoteNumber.FieldName = "CreditNoteNumber";
            colCreditNoteNumber.Name = "colCreditNoteNumber";
            colCustomerNumber1.FieldName = "CustomerNumber";
            colCustomerNumber1.Name = "colCustomerNumber1";
            colInvoiceNumber1.FieldName = "InvoiceNumber";
            colInvoiceNumber1.Name = "colInvoiceNumber1";
            colTAX1.FieldName = "TAX";
            colTAX1.Name = "colTAX1";
            groupControl9.Controls.Add(gridControl10);
            groupControl9.Dock = System.Windows.Forms.DockStyle.Top;
            groupControl9.Location = new System.Drawing.Point(2, 452);
            groupControl9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            groupControl9.Name = "groupControl9";
            groupControl9.Size = new System.Drawing.Size(431, 162);
            groupControl9.TabIndex = 2;
            groupControl9.Text = "Sales";
            gridControl10.DataSource = bsBranchSale;
            gridControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl10.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridControl10.Location = new System.Drawing.Point(2, 20);
            gridControl10.MainView = gridView6;
            gridControl10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridControl10.Name = "gridControl10";
            gridControl10.Size = new System.Drawing.Size(427, 140);
            gridControl10.TabIndex = 0;
            gridControl10.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
            {
                gridView6
            });
            bsBranchSale.DataSource = typeof(BranchSale);
            gridView6.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                colID1,
                colBranchID1,
                colBranchName1,
                colAmount,
                colCost,
                colInvoiceDate,
                colIsWholesale,
                colSalesman,
                colWarehouse2,
                colItemCode,
                colInvGroup,
                colInvType,
                colInvBrand,
                colQty4,
                colBarcode,
                colInvoiceNumber,
                colCustomerNumber,
                colTAX
            });
            gridView6.GridControl = gridControl10;
            gridView6.Name = "gridView6";
            gridView6.OptionsView.ShowFooter = true;
            gridView6.OptionsView.ShowGroupPanel = false;
            colID1.FieldName = "ID";
            colID1.Name = "colID1";
            colBranchID1.FieldName = "BranchID";
            colBranchID1.Name = "colBranchID1";
            colBranchName1.FieldName = "BranchName";
            colBranchName1.Name = "colBranchName1";
            colAmount.DisplayFormat.FormatString = "{0:0.##}";
            colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colAmount.FieldName = "Amount";
            colAmount.Name = "colAmount";
            colAmount.OptionsColumn.AllowEdit = false;
            colAmount.OptionsColumn.AllowFocus = false;
            colAmount.OptionsColumn.AllowSize = false;
            colAmount.OptionsColumn.FixedWidth = true;
            colAmount.OptionsColumn.ReadOnly = true;
            colAmount.Visible = true;
            colAmount.VisibleIndex = 3;
            colAmount.Width = 80;
            colCost.DisplayFormat.FormatString = "{0:0.##}";
            colCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colCost.FieldName = "Cost";
            colCost.Name = "colCost";
            colCost.OptionsColumn.AllowEdit = false;
            colCost.OptionsColumn.AllowFocus = false;
            colCost.OptionsColumn.AllowSize = false;
            colCost.OptionsColumn.FixedWidth = true;
            colCost.OptionsColumn.ReadOnly = true;
            colCost.Visible = true;
            colCost.VisibleIndex = 4;
            colCost.Width = 80;
            colInvoiceDate.FieldName = "InvoiceDate";
            colInvoiceDate.Name = "colInvoiceDate";
            colInvoiceDate.OptionsColumn.AllowEdit = false;
            colInvoiceDate.OptionsColumn.AllowFocus = false;
            colInvoiceDate.OptionsColumn.AllowSize = false;
            colInvoiceDate.OptionsColumn.FixedWidth = true;
            colInvoiceDate.OptionsColumn.ReadOnly = true;
            colInvoiceDate.Visible = true;
            colInvoiceDate.VisibleIndex = 0;
            colInvoiceDate.Width = 80;
            colIsWholesale.FieldName = "IsWholesale";
            colIsWholesale.Name = "colIsWholesale";
            colSalesman.FieldName = "Salesman";
            colSalesman.Name = "colSalesman";
            colWarehouse2.FieldName = "Warehouse";
            colWarehouse2.Name = "colWarehouse2";
            colItemCode.FieldName = "ItemCode";
            colItemCode.Name = "colItemCode";
            colItemCode.Visible = true;
            colItemCode.VisibleIndex = 1;
            colItemCode.Width = 182;
            colInvGroup.FieldName = "InvGroup";
            colInvGroup.Name = "colInvGroup";
            colInvType.FieldName = "InvType";
            colInvType.Name = "colInvType";
            colInvBrand.FieldName = "InvBrand";
            colInvBrand.Name = "colInvBrand";
            colQty4.DisplayFormat.FormatString = "{0:0.##}";
            colQty4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colQty4.FieldName = "Qty";
            colQty4.Name = "colQty4";
            colQty4.OptionsColumn.AllowEdit = false;
            colQty4.OptionsColumn.AllowFocus = false;
            colQty4.OptionsColumn.AllowSize = false;
            colQty4.OptionsColumn.FixedWidth = true;
            colQty4.OptionsColumn.ReadOnly = true;
            colQty4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
            {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Qty", "{0:0.##}")
            });
            colQty4.Visible = true;
            colQty4.VisibleIndex = 5;
            colQty4.Width = 40;
            colBarcode.FieldName = "Barcode";
            colBarcode.Name = "colBarcode";
            colBarcode.OptionsColumn.AllowEdit = false;
            colBarcode.OptionsColumn.AllowFocus = false;
            colBarcode.OptionsColumn.ReadOnly = true;
            colBarcode.Visible = true;
            colBarcode.VisibleIndex = 2;
            colBarcode.Width = 188;
            colInvoiceNumber.FieldName = "InvoiceNumber";
            colInvoiceNumber.Name = "colInvoiceNumber";
            colCustomerNumber.FieldName = "CustomerNumber";
            colCustomerNumber.Name = "colCustomerNumber";
            colTAX.FieldName = "TAX";
            colTAX.Name = "colTAX";
            groupControl8.Controls.Add(gridControl9);
            groupControl8.Dock = System.Windows.Forms.DockStyle.Top;
            groupControl8.Location = new System.Drawing.Point(2, 290);
            groupControl8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            groupControl8.Name = "groupControl8";
            groupControl8.Size = new System.Drawing.Size(431, 162);
            groupControl8.TabIndex = 1;
            groupControl8.Text = "GRV";
            gridControl9.DataSource = bsGRVLineDB;
            gridControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl9.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridControl9.Location = new System.Drawing.Point(2, 20);
            gridControl9.MainView = gridView4;
            gridControl9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridControl9.Name = "gridControl9";
            gridControl9.Size = new System.Drawing.Size(427, 140);
            gridControl9.TabIndex = 0;
            gridControl9.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
            {
                gridView4
            });
            bsGRVLineDB.DataSource = typeof(GRVLineDB);
            gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                colID,
                colBranchID,
                colSupplierNumber,
                colGRVDate,
                colGRVNumber,
                colPartNumber2,
                colDescription2,
                colQty,
                colPrice,
                colTotal,
                colWarehouse,
                colInventoryGroup,
                colInventoryType,
                colInventoryBrand,
                colBranchName
            });
            gridView4.GridControl = gridControl9;
            gridView4.Name = "gridView4";
            gridView4.OptionsView.ShowFooter = true;
            gridView4.OptionsView.ShowGroupPanel = false;
            colID.FieldName = "ID";
            colID.Name = "colID";
            colBranchID.FieldName = "BranchID";
            colBranchID.Name = "colBranchID";
            colSupplierNumber.FieldName = "SupplierNumber";
            colSupplierNumber.Name = "colSupplierNumber";
            colGRVDate.FieldName = "GRVDate";
            colGRVDate.Name = "colGRVDate";
            colGRVDate.OptionsColumn.AllowEdit = false;
            colGRVDate.OptionsColumn.AllowFocus = false;
            colGRVDate.OptionsColumn.AllowSize = false;
            colGRVDate.OptionsColumn.FixedWidth = true;
            colGRVDate.OptionsColumn.ReadOnly = true;
            colGRVDate.Visible = true;
            colGRVDate.VisibleIndex = 0;
            colGRVDate.Width = 80;
            colGRVNumber.FieldName = "GRVNumber";
            colGRVNumber.Name = "colGRVNumber";
            colPartNumber2.FieldName = "PartNumber";
            colPartNumber2.Name = "colPartNumber2";
            colPartNumber2.Visible = true;
            colPartNumber2.VisibleIndex = 1;
            colPartNumber2.Width = 205;
            colDescription2.FieldName = "Description";
            colDescription2.Name = "colDescription2";
            colQty.DisplayFormat.FormatString = "{0:0.##}";
            colQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colQty.FieldName = "Qty";
            colQty.Name = "colQty";
            colQty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
            {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Qty", "{0:0.##}")
            });
            colQty.Visible = true;
            colQty.VisibleIndex = 3;
            colQty.Width = 60;
            colPrice.FieldName = "Price";
            colPrice.Name = "colPrice";
            colPrice.Visible = true;
            colPrice.VisibleIndex = 2;
            colPrice.Width = 118;
            colTotal.FieldName = "Total";
            colTotal.Name = "colTotal";
            colWarehouse.FieldName = "Warehouse";
            colWarehouse.Name = "colWarehouse";
            colInventoryGroup.FieldName = "InventoryGroup";
            colInventoryGroup.Name = "colInventoryGroup";
            colInventoryType.FieldName = "InventoryType";
            colInventoryType.Name = "colInventoryType";
            colInventoryBrand.FieldName = "InventoryBrand";
            colInventoryBrand.Name = "colInventoryBrand";
            colBranchName.FieldName = "BranchName";
            colBranchName.Name = "colBranchName";
            grpDashboardData.Controls.Add(chkAllowMaster);
            grpDashboardData.Controls.Add(btnRemoveMergedItemFromInventory);
            grpDashboardData.Controls.Add(btnViewMergedItemBarcode);
            grpDashboardData.Controls.Add(btnRemoveMergedRec);
            grpDashboardData.Controls.Add(btnViewMergedItem);
            grpDashboardData.Controls.Add(chkBarcodeInInventory);
            grpDashboardData.Controls.Add(btnRestoreItem);
            grpDashboardData.Controls.Add(labelControl17);
            grpDashboardData.Controls.Add(dateEdit1);
            grpDashboardData.Controls.Add(labelControl16);
            grpDashboardData.Controls.Add(textEdit10);
            grpDashboardData.Controls.Add(chkItemInInventory);
            grpDashboardData.Controls.Add(btnReplaceMaster);
            grpDashboardData.Controls.Add(labelControl43);
            grpDashboardData.Controls.Add(textEdit13);
            grpDashboardData.Controls.Add(labelControl41);
            grpDashboardData.Controls.Add(labelControl42);
            grpDashboardData.Controls.Add(textEdit11);
            grpDashboardData.Controls.Add(textEdit12);
            grpDashboardData.Controls.Add(labelControl40);
            grpDashboardData.Controls.Add(txtMergedBarcode);
            grpDashboardData.Controls.Add(textEdit9);
            grpDashboardData.Controls.Add(labelControl39);
            grpDashboardData.Controls.Add(textEdit8);
            grpDashboardData.Controls.Add(labelControl38);
            grpDashboardData.Controls.Add(textEdit7);
            grpDashboardData.Controls.Add(labelControl37);
            grpDashboardData.Controls.Add(textEdit5);
            grpDashboardData.Controls.Add(labelControl35);
            grpDashboardData.Controls.Add(textEdit6);
            grpDashboardData.Controls.Add(labelControl36);
            grpDashboardData.Dock = System.Windows.Forms.DockStyle.Top;
            grpDashboardData.Location = new System.Drawing.Point(2, 2);
            grpDashboardData.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            grpDashboardData.Name = "grpDashboardData";
            grpDashboardData.Size = new System.Drawing.Size(431, 288);
            grpDashboardData.TabIndex = 0;
            grpDashboardData.Text = "Item from Import";
            chkAllowMaster.Location = new System.Drawing.Point(265, 225);
            chkAllowMaster.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            chkAllowMaster.Name = "chkAllowMaster";
            chkAllowMaster.Properties.Caption = "Allow Master Check";
            chkAllowMaster.Size = new System.Drawing.Size(128, 19);
            chkAllowMaster.TabIndex = 268;
            btnRemoveMergedItemFromInventory.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnRemoveMergedItemFromInventory.Image");
            btnRemoveMergedItemFromInventory.Location = new System.Drawing.Point(247, 78);
            btnRemoveMergedItemFromInventory.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            btnRemoveMergedItemFromInventory.Name = "btnRemoveMergedItemFromInventory";
            btnRemoveMergedItemFromInventory.Size = new System.Drawing.Size(157, 24);
            btnRemoveMergedItemFromInventory.TabIndex = 267;
            btnRemoveMergedItemFromInventory.Text = "Remove Selected Record";
            btnRemoveMergedItemFromInventory.Click += new System.EventHandler(btnRemoveMergedItemFromInventory_Click);
            btnViewMergedItemBarcode.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnViewMergedItemBarcode.Image");
            btnViewMergedItemBarcode.Location = new System.Drawing.Point(375, 53);
            btnViewMergedItemBarcode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            btnViewMergedItemBarcode.Name = "btnViewMergedItemBarcode";
            btnViewMergedItemBarcode.Size = new System.Drawing.Size(29, 23);
            btnViewMergedItemBarcode.TabIndex = 266;
            btnViewMergedItemBarcode.ToolTip = "View Item";
            btnViewMergedItemBarcode.Click += new System.EventHandler(btnViewMergedItemBarcode_Click);
            btnRemoveMergedRec.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnRemoveMergedRec.Image");
            btnRemoveMergedRec.Location = new System.Drawing.Point(18, 257);
            btnRemoveMergedRec.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            btnRemoveMergedRec.Name = "btnRemoveMergedRec";
            btnRemoveMergedRec.Size = new System.Drawing.Size(140, 20);
            btnRemoveMergedRec.TabIndex = 265;
            btnRemoveMergedRec.Text = "Remove Merged Rec";
            btnRemoveMergedRec.Click += new System.EventHandler(btnRemoveMergedRec_Click);
            btnViewMergedItem.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnViewMergedItem.Image");
            btnViewMergedItem.Location = new System.Drawing.Point(375, 29);
            btnViewMergedItem.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            btnViewMergedItem.Name = "btnViewMergedItem";
            btnViewMergedItem.Size = new System.Drawing.Size(29, 23);
            btnViewMergedItem.TabIndex = 264;
            btnViewMergedItem.ToolTip = "View Item";
            btnViewMergedItem.Click += new System.EventHandler(btnViewMergedItem_Click);
            chkBarcodeInInventory.Location = new System.Drawing.Point(245, 56);
            chkBarcodeInInventory.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            chkBarcodeInInventory.Name = "chkBarcodeInInventory";
            chkBarcodeInInventory.Properties.Caption = "Barcode In Inventory";
            chkBarcodeInInventory.Size = new System.Drawing.Size(133, 19);
            chkBarcodeInInventory.TabIndex = 263;
            btnRestoreItem.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnRestoreItem.Image");
            btnRestoreItem.Location = new System.Drawing.Point(265, 256);
            btnRestoreItem.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            btnRestoreItem.Name = "btnRestoreItem";
            btnRestoreItem.Size = new System.Drawing.Size(113, 23);
            btnRestoreItem.TabIndex = 262;
            btnRestoreItem.Text = "Restore Item";
            btnRestoreItem.Click += new System.EventHandler(btnRestoreItem_Click);
            labelControl17.Location = new System.Drawing.Point(78, 228);
            labelControl17.Name = "labelControl17";
            labelControl17.Size = new System.Drawing.Size(79, 13);
            labelControl17.TabIndex = 261;
            labelControl17.Text = "Last Action Date";
            dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsInventoryDataItem, "LastUpDate", true));
            dateEdit1.EditValue = null;
            dateEdit1.Location = new System.Drawing.Point(162, 226);
            dateEdit1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            dateEdit1.Name = "dateEdit1";
            dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            dateEdit1.Properties.ReadOnly = true;
            dateEdit1.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            dateEdit1.Size = new System.Drawing.Size(84, 20);
            dateEdit1.TabIndex = 260;
            bsInventoryDataItem.DataSource = typeof(MelvinixDataLib.InventoryDLLINQ.InventoryData);
            labelControl16.Location = new System.Drawing.Point(145, 205);
            labelControl16.Name = "labelControl16";
            labelControl16.Size = new System.Drawing.Size(45, 13);
            labelControl16.TabIndex = 259;
            labelControl16.Text = "Cons Qty";
            textEdit10.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsInventoryDataItem, "ConsOnHandQty", true));
            textEdit10.EditValue = "0";
            textEdit10.Location = new System.Drawing.Point(194, 202);
            textEdit10.Name = "textEdit10";
            textEdit10.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            textEdit10.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            textEdit10.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            textEdit10.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit10.Properties.ReadOnly = true;
            textEdit10.Size = new System.Drawing.Size(52, 20);
            textEdit10.TabIndex = 258;
            textEdit10.TabStop = false;
            chkItemInInventory.Location = new System.Drawing.Point(245, 32);
            chkItemInInventory.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            chkItemInInventory.Name = "chkItemInInventory";
            chkItemInInventory.Properties.Caption = "Itemcode In Inventory";
            chkItemInInventory.Size = new System.Drawing.Size(133, 19);
            chkItemInInventory.TabIndex = 257;
            btnReplaceMaster.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnReplaceMaster.Image");
            btnReplaceMaster.Location = new System.Drawing.Point(78, 77);
            btnReplaceMaster.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            btnReplaceMaster.Name = "btnReplaceMaster";
            btnReplaceMaster.Size = new System.Drawing.Size(119, 23);
            btnReplaceMaster.TabIndex = 256;
            btnReplaceMaster.Text = "Replace Master";
            labelControl43.Location = new System.Drawing.Point(31, 205);
            labelControl43.Name = "labelControl43";
            labelControl43.Size = new System.Drawing.Size(42, 13);
            labelControl43.TabIndex = 254;
            labelControl43.Text = "On Hand";
            textEdit13.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsInventoryDataItem, "OnHandQty", true));
            textEdit13.EditValue = "0";
            textEdit13.Location = new System.Drawing.Point(78, 202);
            textEdit13.Name = "textEdit13";
            textEdit13.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            textEdit13.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            textEdit13.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            textEdit13.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit13.Properties.ReadOnly = true;
            textEdit13.Size = new System.Drawing.Size(52, 20);
            textEdit13.TabIndex = 255;
            textEdit13.TabStop = false;
            labelControl41.Location = new System.Drawing.Point(156, 180);
            labelControl41.Name = "labelControl41";
            labelControl41.Size = new System.Drawing.Size(30, 13);
            labelControl41.TabIndex = 253;
            labelControl41.Text = "Selling";
            labelControl42.Location = new System.Drawing.Point(54, 180);
            labelControl42.Name = "labelControl42";
            labelControl42.Size = new System.Drawing.Size(19, 13);
            labelControl42.TabIndex = 251;
            labelControl42.Text = "LRC";
            textEdit11.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsInventoryDataItem, "UnitPrice", true));
            textEdit11.EditValue = "0";
            textEdit11.Location = new System.Drawing.Point(194, 178);
            textEdit11.Name = "textEdit11";
            textEdit11.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            textEdit11.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            textEdit11.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            textEdit11.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit11.Properties.ReadOnly = true;
            textEdit11.Size = new System.Drawing.Size(52, 20);
            textEdit11.TabIndex = 250;
            textEdit11.TabStop = false;
            textEdit12.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsInventoryDataItem, "LastReceivedCost", true));
            textEdit12.EditValue = "0";
            textEdit12.Location = new System.Drawing.Point(78, 178);
            textEdit12.Name = "textEdit12";
            textEdit12.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            textEdit12.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            textEdit12.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            textEdit12.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit12.Properties.ReadOnly = true;
            textEdit12.Size = new System.Drawing.Size(52, 20);
            textEdit12.TabIndex = 252;
            textEdit12.TabStop = false;
            labelControl40.Location = new System.Drawing.Point(29, 58);
            labelControl40.Name = "labelControl40";
            labelControl40.Size = new System.Drawing.Size(43, 13);
            labelControl40.TabIndex = 248;
            labelControl40.Text = "Barcode:";
            txtMergedBarcode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsInventoryDataItem, "Barcode", true));
            txtMergedBarcode.Location = new System.Drawing.Point(78, 55);
            txtMergedBarcode.Name = "txtMergedBarcode";
            txtMergedBarcode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtMergedBarcode.Properties.MaxLength = 30;
            txtMergedBarcode.Size = new System.Drawing.Size(162, 20);
            txtMergedBarcode.TabIndex = 249;
            textEdit9.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsInventoryDataItem, "InventoryCategory", true));
            textEdit9.Location = new System.Drawing.Point(245, 154);
            textEdit9.Name = "textEdit9";
            textEdit9.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            textEdit9.Properties.MaxLength = 100;
            textEdit9.Size = new System.Drawing.Size(119, 20);
            textEdit9.TabIndex = 246;
            labelControl39.Location = new System.Drawing.Point(207, 156);
            labelControl39.Name = "labelControl39";
            labelControl39.Size = new System.Drawing.Size(32, 13);
            labelControl39.TabIndex = 247;
            labelControl39.Text = "Brand:";
            textEdit8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsInventoryDataItem, "InventoryType", true));
            textEdit8.Location = new System.Drawing.Point(78, 154);
            textEdit8.Name = "textEdit8";
            textEdit8.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            textEdit8.Properties.MaxLength = 100;
            textEdit8.Size = new System.Drawing.Size(119, 20);
            textEdit8.TabIndex = 244;
            labelControl38.Location = new System.Drawing.Point(45, 156);
            labelControl38.Name = "labelControl38";
            labelControl38.Size = new System.Drawing.Size(28, 13);
            labelControl38.TabIndex = 245;
            labelControl38.Text = "Type:";
            textEdit7.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsInventoryDataItem, "InventoryGroup", true));
            textEdit7.Location = new System.Drawing.Point(78, 129);
            textEdit7.Name = "textEdit7";
            textEdit7.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            textEdit7.Properties.MaxLength = 100;
            textEdit7.Size = new System.Drawing.Size(286, 20);
            textEdit7.TabIndex = 242;
            labelControl37.Location = new System.Drawing.Point(40, 132);
            labelControl37.Name = "labelControl37";
            labelControl37.Size = new System.Drawing.Size(33, 13);
            labelControl37.TabIndex = 243;
            labelControl37.Text = "Group:";
            textEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsInventoryDataItem, "Description", true));
            textEdit5.Location = new System.Drawing.Point(78, 106);
            textEdit5.Name = "textEdit5";
            textEdit5.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            textEdit5.Properties.MaxLength = 100;
            textEdit5.Size = new System.Drawing.Size(286, 20);
            textEdit5.TabIndex = 240;
            labelControl35.Location = new System.Drawing.Point(15, 110);
            labelControl35.Name = "labelControl35";
            labelControl35.Size = new System.Drawing.Size(57, 13);
            labelControl35.TabIndex = 241;
            labelControl35.Text = "Description:";
            textEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsInventoryDataItem, "ItemCode", true));
            textEdit6.Location = new System.Drawing.Point(78, 32);
            textEdit6.Name = "textEdit6";
            textEdit6.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            textEdit6.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            textEdit6.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            textEdit6.Properties.MaxLength = 30;
            textEdit6.Properties.ReadOnly = true;
            textEdit6.Size = new System.Drawing.Size(162, 20);
            textEdit6.TabIndex = 238;
            labelControl36.Location = new System.Drawing.Point(18, 36);
            labelControl36.Name = "labelControl36";
            labelControl36.Size = new System.Drawing.Size(54, 13);
            labelControl36.TabIndex = 239;
            labelControl36.Text = "Item Code:";
            panelControl10.Controls.Add(groupControl5);
            panelControl10.Controls.Add(groupControl7);
            panelControl10.Controls.Add(groupControl6);
            panelControl10.Dock = System.Windows.Forms.DockStyle.Left;
            panelControl10.Location = new System.Drawing.Point(292, 0);
            panelControl10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            panelControl10.Name = "panelControl10";
            panelControl10.Size = new System.Drawing.Size(598, 774);
            panelControl10.TabIndex = 2;
            groupControl5.Controls.Add(gridControl6);
            groupControl5.Controls.Add(panelControl9);
            groupControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControl5.Location = new System.Drawing.Point(2, 226);
            groupControl5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            groupControl5.Name = "groupControl5";
            groupControl5.Size = new System.Drawing.Size(594, 319);
            groupControl5.TabIndex = 2;
            groupControl5.Text = "Audit Trail";
            gridControl6.DataSource = bsItemAuditTrail;
            gridControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl6.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridControl6.Location = new System.Drawing.Point(2, 20);
            gridControl6.MainView = gridView3;
            gridControl6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            gridControl6.Name = "gridControl6";
            gridControl6.Size = new System.Drawing.Size(590, 273);
            gridControl6.TabIndex = 1;
            gridControl6.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
            {
                gridView3
            });
            bsItemAuditTrail.DataSource = typeof(Inventories.ItemAuditTrail);
            gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                colTrailDate,
                colActionType,
                colUsername,
                colObjectType,
                colOldValue,
                colNewValue
            });
            gridView3.GridControl = gridControl6;
            gridView3.Name = "gridView3";
            gridView3.OptionsView.ShowGroupPanel = false;
            colTrailDate.FieldName = "TrailDate";
            colTrailDate.Name = "colTrailDate";
            colTrailDate.Visible = true;
            colTrailDate.VisibleIndex = 0;
            colActionType.FieldName = "ActionType";
            colActionType.Name = "colActionType";
            colActionType.Visible = true;
            colActionType.VisibleIndex = 2;
            colUsername.FieldName = "Username";
            colUsername.Name = "colUsername";
            colUsername.Visible = true;
            colUsername.VisibleIndex = 1;
            colObjectType.FieldName = "ObjectType";
            colObjectType.Name = "colObjectType";
            colObjectType.Visible = true;
            colObjectType.VisibleIndex = 3;
            colOldValue.FieldName = "OldValue";
            colOldValue.Name = "colOldValue";
            colOldValue.Visible = true;
            colOldValue.VisibleIndex = 4;
            colNewValue.FieldName = "NewValue";
            colNewValue.Name = "colNewValue";
            colNewValue.Visible = true;
            colNewValue.VisibleIndex = 5;
            panelControl9.Controls.Add(btnChangeAuditToMasterCode);
            panelControl9.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelControl9.Location = new System.Drawing.Point(2, 293);
            panelControl9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            panelControl9.Name = "panelControl9";
            panelControl9.Size = new System.Drawing.Size(590, 24);
            panelControl9.TabIndex = 0;
            btnChangeAuditToMasterCode.Dock = System.Windows.Forms.DockStyle.Right;
        }
    }

    #endregion
    
}
