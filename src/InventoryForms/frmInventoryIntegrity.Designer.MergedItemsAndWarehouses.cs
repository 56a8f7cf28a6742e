/*
 * Builds the controls of the integrity form: the tabs, grids, lookups, check boxes, buttons and
 * progress panels for merged items, quantity analysis, inventory cleanup, items with no warehouse,
 * and duplicate items and warehouses. Each grid is bound to a BindingSource that is given only a
 * row type here, so the columns exist before any rows do. The form's handlers later put loaded
 * lists into those same BindingSources. The event wiring links each button, lookup button and grid
 * event to its handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraCharts;
using System.Drawing;
using static MelvinixDataLib.InventoryDLLINQ;
using static MiraLin.Inventories;
using static MelvinixDataLib.Users;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraWaitForm;
using MelvinixDataLib;

namespace MiraLin.InventoryForms
{

    

    #region Form Designer

    public partial class frmInventoryIntegrity
    {
		private ProgressPanel pgbUpdateRecordsWH;

		private SimpleButton btnChangeRecordsWareHouse;

		private LookUpEdit lueChangeRecordWH;

		/// <summary>
		/// Feeds both lueChangeRecordWH and lueDefWarehouse. Each uses WarehouseShortName as both
		/// its display member and its value member.
		/// </summary>
		private BindingSource bsWarehouses;

		private LabelControl labelControl26;

		private GroupControl groupControl17;

		private PanelControl panelControl26;

		private SimpleButton btnRemoveSelectedDuplWarehouses;

		private PanelControl panelControl25;

		private SimpleButton btnGetDuplicateWH;

		private GroupControl groupControl16;

		private PanelControl panelControl24;

		private SimpleButton btnAddWarehouseRecord;

		/// <summary>
		/// Starts with EditValue "None". btnAddWarehouseRecord_Click does nothing when
		/// GetColumnValue("WarehouseShortName") returns null.
		/// </summary>
		private LookUpEdit lueDefWarehouse;

		private LabelControl labelControl25;

		private PanelControl panelControl23;

		private SimpleButton btnGetItemsNoWareHouse;

		private PanelControl panelControl22;

		/// <summary>
		/// Starts checked. btnRemoveDuplicateItem_Click reads it at click time to decide whether
		/// cost and selling prices are copied.
		/// </summary>
		private CheckEdit chkMoveCostAndSellingDP;

		/// <summary>
		/// Starts checked. When checked, quantities are summed and each merged item's warehouse
		/// quantities are recalculated.
		/// </summary>
		private CheckEdit chkCombineQtyDP;

		private SimpleButton btnRemoveDuplicateItem;

		private GroupControl groupControl13;

		private PanelControl panelControl19;

		private SimpleButton btnRemoveSelectedDIC;

		private SimpleButton btnLoadDuplicateItemcodes;

		private ProgressPanel pgpAnalizeQty;

		private PanelControl panelControl16;

		private PanelControl panelControl14;

		private SimpleButton btnPrintAnalize;

		private SimpleButton btnUpdateExpectedOHQTy;

		private PanelControl panelControl13;

		private SimpleButton btnProcessItemQty;

		private CheckEdit chkIncludeAliasDetail;

		private LabelControl labelControl24;

		private DateEdit dteQtyAnalysis;

		private ProgressPanel pgpAnalizeCleanup;

		private GridControl gridControl14;

		private PanelControl panelControl18;

		private SimpleButton btnProcessCanDelete;

		private PanelControl panelControl17;

		private SimpleButton btnDeleteFromInventory;

		private SimpleButton btnRemoveSelectedDuplWarehouses1;

		private GridControl gridControl17;

		private GridView gridView22;

		private GridColumn colID7;

		private GridColumn colPartNumber11;

		private GridColumn colWarehouse;

		private GridColumn colOnHandQty8;

		private GridControl gridControl16;

		private GridView gvNoWareHouses;

		private GridColumn colID5;

		private GridColumn colPartNumber7;

		private GridColumn colDescription5;

		private GridColumn colOnHandQty3;

		private GridColumn colConsOHQty3;

		private PanelControl panelControl21;

		private SimpleButton btnRemoveSelectedDupl;

		private GridControl gridControl12;

		private ListBoxControl lstDupItemcodes;

		private GridControl gridControl13;

		/// <summary>
		/// Uses check-box multi-select. GetSelectedRows returns the checked rows, and these drive
		/// btnUpdateExpectedOHQTy_Click.
		/// </summary>
		private GridView gvInvQtyAnalize;

		private GridColumn colBarcodeA;

		private GridColumn colPartNumber5;

		private GridColumn colDescription4;

		private GridColumn colTotalGVRQty;

		private GridColumn colTotalGVRConsQty;

		private GridColumn colCurrentOHQty1;

		private GridColumn colCurrentConsOHQty1;

		private GridColumn colTotalCCVQty;

		private GridColumn colTotalCCVConsQty;

		private GridColumn colTotalIBTQty;

		private GridColumn colTotalIBTConsQty;

		private GridColumn colTotalInvoiceQty;

		private GridColumn colTotalInvoiceConsQty;

		private GridColumn colTotalCreditQty;

		private GridColumn colTotalCreditConsQty;

		private GridColumn colTotalAdjustQty;

		private GridColumn colTotalAdjustConsQty;

		private GridColumn colExpectedOHQty;

		private GridColumn colExpectedConsOHQty;

		private GridColumn colItemCost;

		private GridColumn colTotalCost;

		private GridControl gridControl15;

		/// <summary>
		/// Uses check-box multi-select, and its checked rows are deleted by
		/// btnDeleteFromInventory_Click. FocusedRowChanged fills in LastActionDate.
		/// </summary>
		private GridView gvInvCleanup;

		private GridColumn colPartNumber6;

		private GridColumn colDesc;

		private GridColumn colBarcode2;

		private GridColumn colOH;

		private GridColumn colConsOH;

		private GridColumn colCost1;

		private GridColumn colSelling;

		private GridColumn colInvGroup2;

		private GridColumn colInvType2;

		private GridColumn colInvBrand2;

		private GridColumn colCreateDate;

		private GridColumn colLastActionDate;

		/// <summary>
		/// A button editor on the PartNumber column, always shown. Its ButtonClick opens the stock
		/// form for the focused row.
		/// </summary>
		private RepositoryItemButtonEdit bbtnViewInventory;

		private RepositoryItemButtonEdit bbtnViewInventoryCleanup;

		private IContainer components;

		/// <summary>
		/// The designer caption "Check Itemcodes Only" is replaced by "Items Only" or "NOT Items
		/// Only" after the first change.
		/// </summary>
		private CheckEdit chkItemCodesOnly;

		private BindingSource bsItemQtyAnalysis;

		private SimpleButton btnViewInventory;

		/// <summary>
		/// btnProcessItemQty_Click calls ProcessClick on it with the same text before and after the
		/// analysis.
		/// </summary>
		private PanelGroupToolBarDL pnlGTBA;

		private RepositoryItemButtonEdit buttonEdit2;

		/// <summary>
		/// Bound both to lstDupItemcodes (Itemcode as display and value) and to gridControl12.
		/// btnRemoveSelectedDIC_Click assigns a new BindingSource to this field and rebinds only
		/// gridControl12 to it.
		/// </summary>
		private BindingSource bsDuplicateItemCode;
		/// <summary>
		/// btnDeleteFromInventory_Click casts gridControl14.DataSource to BindingSource. That cast
		/// needs the grid to stay bound through a BindingSource like this one.
		/// </summary>
		private BindingSource bsCanDelete;
		/// <summary>
		/// btnAddWarehouseRecord_Click calls RemoveCurrent through gridControl16.DataSource, so the
		/// grid has to keep this BindingSource as its source.
		/// </summary>
		private BindingSource bsNoWarehouseItems;
		private BindingSource bsDuplicateWarehouse;

		private PanelGroupToolBarDL pnlGTBCleanup;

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

        /// <summary>
        /// Layout for the integrity tabs. The two format rules colour a current quantity cell pink
        /// when it differs from its expected value, separately for OnHandQty and ConsOHQty.
        /// </summary>
        private void InitializeComponentPart5()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmInventoryIntegrity));
            GridFormatRule gridFormatRule1 = new GridFormatRule();
            FormatConditionRuleExpression formatConditionRuleExpression1 = new FormatConditionRuleExpression();
            GridFormatRule gridFormatRule2 = new GridFormatRule();
            FormatConditionRuleExpression formatConditionRuleExpression2 = new FormatConditionRuleExpression();
            this.pgbUpdateRecordsWH.Text = "progressPanel2";
            this.pgbUpdateRecordsWH.Visible = false;
            this.btnChangeRecordsWareHouse.Image = (Image)resources.GetObject("btnChangeRecordsWareHouse.Image");
            this.btnChangeRecordsWareHouse.Location = new Point(80, 83);
            this.btnChangeRecordsWareHouse.Margin = new Padding(3, 2, 3, 2);
            this.btnChangeRecordsWareHouse.Name = "btnChangeRecordsWareHouse";
            this.btnChangeRecordsWareHouse.Size = new Size(169, 21);
            this.btnChangeRecordsWareHouse.TabIndex = 61;
            this.btnChangeRecordsWareHouse.Text = "Change Records Warehouse";
            this.btnChangeRecordsWareHouse.Click += new EventHandler(this.btnChangeRecordsWareHouse_Click);
            this.lueChangeRecordWH.EditValue = "None";
            this.lueChangeRecordWH.Location = new Point(80, 42);
            this.lueChangeRecordWH.Name = "lueChangeRecordWH";
            this.lueChangeRecordWH.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.lueChangeRecordWH.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("WarehouseShortName", "Warehouse") });
            this.lueChangeRecordWH.Properties.DataSource = this.bsWarehouses;
            this.lueChangeRecordWH.Properties.DisplayMember = "WarehouseShortName";
            this.lueChangeRecordWH.Properties.ValueMember = "WarehouseShortName";
            this.lueChangeRecordWH.Size = new Size(153, 20);
            this.lueChangeRecordWH.TabIndex = 60;
            this.bsWarehouses.DataSource = typeof(WarehouseList);
            this.labelControl26.Location = new Point(19, 45);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new Size(55, 13);
            this.labelControl26.TabIndex = 59;
            this.labelControl26.Text = "Warehouse";
            this.groupControl17.Controls.Add(this.gridControl17);
            this.groupControl17.Controls.Add(this.panelControl26);
            this.groupControl17.Controls.Add(this.panelControl25);
            this.groupControl17.Dock = DockStyle.Left;
            this.groupControl17.Location = new Point(459, 20);
            this.groupControl17.Name = "groupControl17";
            this.groupControl17.Size = new Size(540, 552);
            this.groupControl17.TabIndex = 4;
            this.groupControl17.Text = "Duplicate Warehouses";
            this.panelControl26.Controls.Add(this.btnRemoveSelectedDuplWarehouses);
            this.panelControl26.Dock = DockStyle.Bottom;
            this.panelControl26.Location = new Point(2, 525);
            this.panelControl26.Name = "panelControl26";
            this.panelControl26.Size = new Size(536, 25);
            this.panelControl26.TabIndex = 2;
            this.btnRemoveSelectedDuplWarehouses.Dock = DockStyle.Right;
            this.btnRemoveSelectedDuplWarehouses.Image = (Image)resources.GetObject("btnRemoveSelectedDuplWarehouses.Image");
            this.btnRemoveSelectedDuplWarehouses.Location = new Point(337, 2);
            this.btnRemoveSelectedDuplWarehouses.Margin = new Padding(3, 2, 3, 2);
            this.btnRemoveSelectedDuplWarehouses.Name = "btnRemoveSelectedDuplWarehouses";
            this.btnRemoveSelectedDuplWarehouses.Size = new Size(197, 21);
            this.btnRemoveSelectedDuplWarehouses.TabIndex = 2;
            this.btnRemoveSelectedDuplWarehouses.Text = "Remove Selected  Warehouses";
            this.btnRemoveSelectedDuplWarehouses.Click += new EventHandler(this.btnRemoveSelectedDuplWarehouses_Click);
            this.panelControl25.Controls.Add(this.btnGetDuplicateWH);
            this.panelControl25.Dock = DockStyle.Top;
            this.panelControl25.Location = new Point(2, 20);
            this.panelControl25.Name = "panelControl25";
            this.panelControl25.Size = new Size(536, 25);
            this.panelControl25.TabIndex = 1;
            this.btnGetDuplicateWH.Dock = DockStyle.Left;
            this.btnGetDuplicateWH.Image = (Image)resources.GetObject("btnGetDuplicateWH.Image");
            this.btnGetDuplicateWH.Location = new Point(2, 2);
            this.btnGetDuplicateWH.Margin = new Padding(3, 2, 3, 2);
            this.btnGetDuplicateWH.Name = "btnGetDuplicateWH";
            this.btnGetDuplicateWH.Size = new Size(118, 21);
            this.btnGetDuplicateWH.TabIndex = 2;
            this.btnGetDuplicateWH.Text = "Get Items";
            this.btnGetDuplicateWH.Click += new EventHandler(this.btnGetDuplicateWH_Click);
            this.groupControl16.Controls.Add(this.gridControl16);
            this.groupControl16.Controls.Add(this.panelControl24);
            this.groupControl16.Controls.Add(this.panelControl23);
            this.groupControl16.Dock = DockStyle.Left;
            this.groupControl16.Location = new Point(2, 20);
            this.groupControl16.Name = "groupControl16";
            this.groupControl16.Size = new Size(457, 552);
            this.groupControl16.TabIndex = 3;
            this.groupControl16.Text = "Items No Warehouse";
            this.gridControl16.DataSource = this.bsNoWarehouseItems;
            this.gridControl16.Dock = DockStyle.Fill;
            this.gridControl16.Location = new Point(2, 45);
            this.gridControl16.MainView = this.gvNoWareHouses;
            this.gridControl16.Name = "gridControl16";
            this.gridControl16.Size = new Size(453, 480);
            this.gridControl16.TabIndex = 2;
            this.gridControl16.ViewCollection.AddRange(new BaseView[] { this.gvNoWareHouses });
            this.bsNoWarehouseItems.DataSource = typeof(Inventories.NoWarehouseItems);
            this.gvNoWareHouses.Columns.AddRange(new GridColumn[] { this.colID5, this.colPartNumber7, this.colDescription5, this.colOnHandQty3, this.colConsOHQty3 });
            this.gvNoWareHouses.GridControl = this.gridControl16;
            this.gvNoWareHouses.Name = "gvNoWareHouses";
            this.gvNoWareHouses.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvNoWareHouses.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvNoWareHouses.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvNoWareHouses.OptionsSelection.MultiSelect = true;
            this.gvNoWareHouses.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            this.gvNoWareHouses.OptionsView.EnableAppearanceEvenRow = true;
            this.gvNoWareHouses.OptionsView.EnableAppearanceOddRow = true;
            this.gvNoWareHouses.OptionsView.ShowGroupPanel = false;
            this.colID5.FieldName = "ID";
            this.colID5.Name = "colID5";
            this.colPartNumber7.FieldName = "PartNumber";
            this.colPartNumber7.Name = "colPartNumber7";
            this.colPartNumber7.Visible = true;
            this.colPartNumber7.VisibleIndex = 1;
            this.colDescription5.FieldName = "Description";
            this.colDescription5.Name = "colDescription5";
            this.colDescription5.Visible = true;
            this.colDescription5.VisibleIndex = 2;
            this.colOnHandQty3.FieldName = "OnHandQty";
            this.colOnHandQty3.Name = "colOnHandQty3";
            this.colOnHandQty3.Visible = true;
            this.colOnHandQty3.VisibleIndex = 3;
            this.colConsOHQty3.FieldName = "ConsOHQty";
            this.colConsOHQty3.Name = "colConsOHQty3";
            this.colConsOHQty3.Visible = true;
            this.colConsOHQty3.VisibleIndex = 4;
            this.panelControl24.Controls.Add(this.btnAddWarehouseRecord);
            this.panelControl24.Controls.Add(this.lueDefWarehouse);
            this.panelControl24.Controls.Add(this.labelControl25);
            this.panelControl24.Dock = DockStyle.Bottom;
            this.panelControl24.Location = new Point(2, 525);
            this.panelControl24.Name = "panelControl24";
            this.panelControl24.Size = new Size(453, 25);
            this.panelControl24.TabIndex = 1;
            this.btnAddWarehouseRecord.Dock = DockStyle.Right;
            this.btnAddWarehouseRecord.Image = (Image)resources.GetObject("btnAddWarehouseRecord.Image");
            this.btnAddWarehouseRecord.Location = new Point(282, 2);
            this.btnAddWarehouseRecord.Margin = new Padding(3, 2, 3, 2);
            this.btnAddWarehouseRecord.Name = "btnAddWarehouseRecord";
            this.btnAddWarehouseRecord.Size = new Size(169, 21);
            this.btnAddWarehouseRecord.TabIndex = 59;
            this.btnAddWarehouseRecord.Text = "Add Warehouse Records";
            this.btnAddWarehouseRecord.Click += new EventHandler(this.btnAddWarehouseRecord_Click);
            this.lueDefWarehouse.EditValue = "None";
            this.lueDefWarehouse.Location = new Point(65, 4);
            this.lueDefWarehouse.Name = "lueDefWarehouse";
            this.lueDefWarehouse.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.lueDefWarehouse.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("WarehouseShortName", "Warehouse") });
            this.lueDefWarehouse.Properties.DataSource = this.bsWarehouses;
            this.lueDefWarehouse.Properties.DisplayMember = "WarehouseShortName";
            this.lueDefWarehouse.Properties.ValueMember = "WarehouseShortName";
            this.lueDefWarehouse.Size = new Size(153, 20);
            this.lueDefWarehouse.TabIndex = 58;
            this.labelControl25.Location = new Point(6, 7);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new Size(55, 13);
            this.labelControl25.TabIndex = 57;
            this.labelControl25.Text = "Warehouse";
            this.panelControl23.Controls.Add(this.btnGetItemsNoWareHouse);
            this.panelControl23.Dock = DockStyle.Top;
            this.panelControl23.Location = new Point(2, 20);
            this.panelControl23.Name = "panelControl23";
            this.panelControl23.Size = new Size(453, 25);
            this.panelControl23.TabIndex = 0;
            this.btnGetItemsNoWareHouse.Dock = DockStyle.Left;
            this.btnGetItemsNoWareHouse.Image = (Image)resources.GetObject("btnGetItemsNoWareHouse.Image");
            this.btnGetItemsNoWareHouse.Location = new Point(2, 2);
            this.btnGetItemsNoWareHouse.Margin = new Padding(3, 2, 3, 2);
            this.btnGetItemsNoWareHouse.Name = "btnGetItemsNoWareHouse";
            this.btnGetItemsNoWareHouse.Size = new Size(118, 21);
            this.btnGetItemsNoWareHouse.TabIndex = 2;
            this.btnGetItemsNoWareHouse.Text = "Get Items";
            this.btnGetItemsNoWareHouse.Click += new EventHandler(this.btnGetItemsNoWareHouse_Click);
            this.panelControl22.Controls.Add(this.chkMoveCostAndSellingDP);
            this.panelControl22.Controls.Add(this.chkCombineQtyDP);
            this.panelControl22.Controls.Add(this.btnRemoveDuplicateItem);
            this.panelControl22.Dock = DockStyle.Top;
            this.panelControl22.Location = new Point(2, 172);
            this.panelControl22.Name = "panelControl22";
            this.panelControl22.Size = new Size(1285, 26);
            this.panelControl22.TabIndex = 5;
            this.chkMoveCostAndSellingDP.Dock = DockStyle.Right;
            this.chkMoveCostAndSellingDP.EditValue = true;
            this.chkMoveCostAndSellingDP.Location = new Point(822, 2);
            this.chkMoveCostAndSellingDP.Margin = new Padding(3, 2, 3, 2);
            this.chkMoveCostAndSellingDP.Name = "chkMoveCostAndSellingDP";
            this.chkMoveCostAndSellingDP.Properties.Caption = "Move Cost && Selling to Master";
            this.chkMoveCostAndSellingDP.Size = new Size(176, 19);
            this.chkMoveCostAndSellingDP.TabIndex = 2;
            this.chkCombineQtyDP.Dock = DockStyle.Right;
            this.chkCombineQtyDP.EditValue = true;
            this.chkCombineQtyDP.Location = new Point(998, 2);
            this.chkCombineQtyDP.Margin = new Padding(3, 2, 3, 2);
            this.chkCombineQtyDP.Name = "chkCombineQtyDP";
            this.chkCombineQtyDP.Properties.Caption = "Combine Quantities";
            this.chkCombineQtyDP.Size = new Size(128, 19);
            this.chkCombineQtyDP.TabIndex = 3;
            this.btnRemoveDuplicateItem.Dock = DockStyle.Right;
            this.btnRemoveDuplicateItem.Image = (Image)resources.GetObject("btnRemoveDuplicateItem.Image");
            this.btnRemoveDuplicateItem.Location = new Point(1126, 2);
            this.btnRemoveDuplicateItem.Margin = new Padding(3, 2, 3, 2);
            this.btnRemoveDuplicateItem.Name = "btnRemoveDuplicateItem";
            this.btnRemoveDuplicateItem.Size = new Size(157, 22);
            this.btnRemoveDuplicateItem.TabIndex = 1;
            this.btnRemoveDuplicateItem.Text = "Remove Selected Record";
            this.btnRemoveDuplicateItem.Click += new EventHandler(this.btnRemoveDuplicateItem_Click);
            this.groupControl13.Controls.Add(this.lstDupItemcodes);
            this.groupControl13.Controls.Add(this.panelControl19);
            this.groupControl13.Dock = DockStyle.Left;
            this.groupControl13.Location = new Point(0, 0);
            this.groupControl13.Margin = new Padding(3, 2, 3, 2);
            this.groupControl13.Name = "groupControl13";
            this.groupControl13.Size = new Size(240, 774);
            this.groupControl13.TabIndex = 2;
            this.groupControl13.Text = "Duplicate Itemcodes";
            this.lstDupItemcodes.DataSource = this.bsDuplicateItemCode;
            this.lstDupItemcodes.DisplayMember = "Itemcode";
            this.lstDupItemcodes.Dock = DockStyle.Fill;
            this.lstDupItemcodes.Location = new Point(2, 20);
            this.lstDupItemcodes.Margin = new Padding(3, 2, 3, 2);
            this.lstDupItemcodes.Name = "lstDupItemcodes";
            this.lstDupItemcodes.Size = new Size(236, 721);
            this.lstDupItemcodes.TabIndex = 2;
            this.lstDupItemcodes.ValueMember = "Itemcode";
            this.lstDupItemcodes.SelectedIndexChanged += new EventHandler(this.lstDupItemcodes_SelectedIndexChanged);
            this.bsDuplicateItemCode.DataSource = typeof(Inventories.DuplicateItemCode);
            this.panelControl19.Controls.Add(this.btnRemoveSelectedDIC);
            this.panelControl19.Controls.Add(this.btnLoadDuplicateItemcodes);
            this.panelControl19.Dock = DockStyle.Bottom;
            this.panelControl19.Location = new Point(2, 741);
            this.panelControl19.Margin = new Padding(3, 2, 3, 2);
            this.panelControl19.Name = "panelControl19";
            this.panelControl19.Size = new Size(236, 31);
            this.panelControl19.TabIndex = 2;
            this.btnRemoveSelectedDIC.Dock = DockStyle.Left;
            this.btnRemoveSelectedDIC.Image = (Image)resources.GetObject("btnRemoveSelectedDIC.Image");
            this.btnRemoveSelectedDIC.Location = new Point(2, 2);
            this.btnRemoveSelectedDIC.Margin = new Padding(3, 2, 3, 2);
            this.btnRemoveSelectedDIC.Name = "btnRemoveSelectedDIC";
            this.btnRemoveSelectedDIC.Size = new Size(123, 27);
            this.btnRemoveSelectedDIC.TabIndex = 223;
            this.btnRemoveSelectedDIC.Text = "Remove All";
            this.btnRemoveSelectedDIC.Click += new EventHandler(this.btnRemoveSelectedDIC_Click);
            this.btnLoadDuplicateItemcodes.Dock = DockStyle.Right;
            this.btnLoadDuplicateItemcodes.Image = (Image)resources.GetObject("btnLoadDuplicateItemcodes.Image");
            this.btnLoadDuplicateItemcodes.Location = new Point(131, 2);
            this.btnLoadDuplicateItemcodes.Margin = new Padding(3, 2, 3, 2);
            this.btnLoadDuplicateItemcodes.Name = "btnLoadDuplicateItemcodes";
            this.btnLoadDuplicateItemcodes.Size = new Size(103, 27);
            this.btnLoadDuplicateItemcodes.TabIndex = 222;
            this.btnLoadDuplicateItemcodes.Text = "Load Duplicates";
            this.btnLoadDuplicateItemcodes.Click += new EventHandler(this.btnLoadDuplicateItemcodes_Click);
            this.xtpAnaliseOHQty.Controls.Add(this.panelControl16);
            this.xtpAnaliseOHQty.Controls.Add(this.panelControl14);
            this.xtpAnaliseOHQty.Controls.Add(this.panelControl13);
            this.xtpAnaliseOHQty.Margin = new Padding(3, 2, 3, 2);
            this.xtpAnaliseOHQty.Name = "xtpAnaliseOHQty";
            this.xtpAnaliseOHQty.Size = new Size(1529, 774);
            this.xtpAnaliseOHQty.Text = "Analise Inventory Quantities";
            this.panelControl16.Controls.Add(this.pgpAnalizeQty);
            this.panelControl16.Controls.Add(this.gridControl13);
            this.panelControl16.Dock = DockStyle.Fill;
            this.panelControl16.Location = new Point(0, 62);
            this.panelControl16.Margin = new Padding(3, 2, 3, 2);
            this.panelControl16.Name = "panelControl16";
            this.panelControl16.Size = new Size(1529, 683);
            this.panelControl16.TabIndex = 46;
            this.pgpAnalizeQty.Appearance.BackColor = Color.Transparent;
            this.pgpAnalizeQty.Appearance.Options.UseBackColor = true;
            this.pgpAnalizeQty.AppearanceCaption.Font = new Font("Microsoft Sans Serif", 9f);
            this.pgpAnalizeQty.AppearanceCaption.Options.UseFont = true;
            this.pgpAnalizeQty.AppearanceDescription.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.pgpAnalizeQty.AppearanceDescription.Options.UseFont = true;
            this.pgpAnalizeQty.Description = "Analyzing Inventory ...";
            this.pgpAnalizeQty.Dock = DockStyle.Top;
            this.pgpAnalizeQty.Location = new Point(2, 2);
            this.pgpAnalizeQty.Name = "pgpAnalizeQty";
            this.pgpAnalizeQty.Size = new Size(1525, 42);
            this.pgpAnalizeQty.TabIndex = 44;
            this.pgpAnalizeQty.Text = "progressPanel2";
            this.pgpAnalizeQty.Visible = false;
            this.gridControl13.DataSource = this.bsItemQtyAnalysis;
            this.gridControl13.Dock = DockStyle.Fill;
            this.gridControl13.EmbeddedNavigator.Margin = new Padding(3, 2, 3, 2);
            this.gridControl13.Location = new Point(2, 2);
            this.gridControl13.MainView = this.gvInvQtyAnalize;
            this.gridControl13.Margin = new Padding(3, 2, 3, 2);
            this.gridControl13.Name = "gridControl13";
            this.gridControl13.RepositoryItems.AddRange(new RepositoryItem[] { this.bbtnViewInventory });
            this.gridControl13.Size = new Size(1525, 679);
            this.gridControl13.TabIndex = 15;
            this.gridControl13.ViewCollection.AddRange(new BaseView[] { this.gvInvQtyAnalize });
            this.bsItemQtyAnalysis.DataSource = typeof(Inventories.ItemQtyAnalysis);
            this.gvInvQtyAnalize.Columns.AddRange(new GridColumn[] {
                this.colBarcodeA, this.colPartNumber5, this.colDescription4, this.colTotalGVRQty, this.colTotalGVRConsQty,
                this.colCurrentOHQty1, this.colCurrentConsOHQty1, this.colTotalCCVQty, this.colTotalCCVConsQty, this.colTotalIBTQty,
                this.colTotalIBTConsQty, this.colTotalInvoiceQty, this.colTotalInvoiceConsQty, this.colTotalCreditQty, this.colTotalCreditConsQty,
                this.colTotalAdjustQty, this.colTotalAdjustConsQty, this.colExpectedOHQty, this.colExpectedConsOHQty, this.colItemCost,
                this.colTotalCost });
            gridFormatRule1.Column = this.colExpectedOHQty;
            gridFormatRule1.ColumnApplyTo = this.colCurrentOHQty1;
            gridFormatRule1.Name = "ExpOwn";
            formatConditionRuleExpression1.Appearance.BackColor = Color.FromArgb(255, 192, 192);
            formatConditionRuleExpression1.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression1.Expression = "[CurrentOHQty] <> [ExpectedOHQty]";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.Column = this.colExpectedConsOHQty;
            gridFormatRule2.ColumnApplyTo = this.colCurrentConsOHQty1;
            gridFormatRule2.Name = "EXpCons";
            formatConditionRuleExpression2.Appearance.BackColor = Color.FromArgb(255, 192, 192);
            formatConditionRuleExpression2.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression2.Expression = "[CurrentConsOHQty] <> [ExpectedConsOHQty]";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            this.gvInvQtyAnalize.FormatRules.Add(gridFormatRule1);
            this.gvInvQtyAnalize.FormatRules.Add(gridFormatRule2);
            this.gvInvQtyAnalize.GridControl = this.gridControl13;
            this.gvInvQtyAnalize.Name = "gvInvQtyAnalize";
            this.gvInvQtyAnalize.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvInvQtyAnalize.OptionsSelection.MultiSelect = true;
            this.gvInvQtyAnalize.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            this.gvInvQtyAnalize.OptionsView.ColumnAutoWidth = false;
            this.gvInvQtyAnalize.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
            this.gvInvQtyAnalize.OptionsView.ShowGroupPanel = false;
            this.gvInvQtyAnalize.RowClick += new RowClickEventHandler(this.gvInvQtyAnalize_RowClick);
            this.gvInvQtyAnalize.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gvInvQtyAnalize_FocusedRowChanged);
            this.colBarcodeA.Caption = "Barcode";
            this.colBarcodeA.FieldName = "Barcode";
            this.colBarcodeA.Name = "colBarcodeA";
            this.colBarcodeA.OptionsColumn.AllowEdit = false;
            this.colBarcodeA.OptionsColumn.AllowFocus = false;
            this.colBarcodeA.OptionsColumn.AllowSize = false;
            this.colBarcodeA.OptionsColumn.FixedWidth = true;
            this.colBarcodeA.Visible = true;
            this.colBarcodeA.VisibleIndex = 2;
            this.colBarcodeA.Width = 100;
            this.colPartNumber5.Caption = "Itemcode";
            this.colPartNumber5.ColumnEdit = this.bbtnViewInventory;
            this.colPartNumber5.FieldName = "PartNumber";
            this.colPartNumber5.Name = "colPartNumber5";
            this.colPartNumber5.OptionsColumn.AllowSize = false;
            this.colPartNumber5.OptionsColumn.FixedWidth = true;
            this.colPartNumber5.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            this.colPartNumber5.Visible = true;
            this.colPartNumber5.VisibleIndex = 1;
            this.colPartNumber5.Width = 140;
            this.bbtnViewInventory.AutoHeight = false;
            this.bbtnViewInventory.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.bbtnViewInventory.Name = "bbtnViewInventory";
            this.bbtnViewInventory.ButtonClick += new ButtonPressedEventHandler(this.bbtnViewInventory_ButtonClick);
            this.bbtnViewInventory.Click += new EventHandler(this.bbtnViewInventory_Click);
            this.colDescription4.FieldName = "Description";
            this.colDescription4.Name = "colDescription4";
            this.colDescription4.OptionsColumn.AllowEdit = false;
            this.colDescription4.OptionsColumn.AllowFocus = false;
            this.colDescription4.OptionsColumn.ReadOnly = true;
            this.colDescription4.Visible = true;
            this.colDescription4.VisibleIndex = 3;
            this.colDescription4.Width = 350;
            this.colTotalGVRQty.Caption = "GRV Own";
            this.colTotalGVRQty.FieldName = "TotalGVRQty";
            this.colTotalGVRQty.Name = "colTotalGVRQty";
            this.colTotalGVRQty.OptionsColumn.AllowEdit = false;
            this.colTotalGVRQty.OptionsColumn.AllowFocus = false;
            this.colTotalGVRQty.OptionsColumn.AllowSize = false;
            this.colTotalGVRQty.OptionsColumn.FixedWidth = true;
            this.colTotalGVRQty.OptionsColumn.ReadOnly = true;
            this.colTotalGVRQty.Visible = true;
            this.colTotalGVRQty.VisibleIndex = 4;
            this.colTotalGVRQty.Width = 50;
            this.colTotalGVRConsQty.Caption = "GRV Cons";
            this.colTotalGVRConsQty.FieldName = "TotalGVRConsQty";
            this.colTotalGVRConsQty.Name = "colTotalGVRConsQty";
            this.colTotalGVRConsQty.OptionsColumn.AllowEdit = false;
            this.colTotalGVRConsQty.OptionsColumn.AllowFocus = false;
            this.colTotalGVRConsQty.OptionsColumn.AllowSize = false;
            this.colTotalGVRConsQty.OptionsColumn.FixedWidth = true;
            this.colTotalGVRConsQty.OptionsColumn.ReadOnly = true;
            this.colTotalGVRConsQty.Visible = true;
            this.colTotalGVRConsQty.VisibleIndex = 5;
            this.colTotalGVRConsQty.Width = 50;
            this.colTotalCCVQty.Caption = "CCV Own";
            this.colTotalCCVQty.FieldName = "TotalCCVQty";
            this.colTotalCCVQty.Name = "colTotalCCVQty";
            this.colTotalCCVQty.OptionsColumn.AllowEdit = false;
            this.colTotalCCVQty.OptionsColumn.AllowFocus = false;
            this.colTotalCCVQty.OptionsColumn.AllowSize = false;
            this.colTotalCCVQty.OptionsColumn.FixedWidth = true;
            this.colTotalCCVQty.OptionsColumn.ReadOnly = true;
            this.colTotalCCVQty.Visible = true;
            this.colTotalCCVQty.VisibleIndex = 10;
            this.colTotalCCVQty.Width = 50;
            this.colTotalCCVConsQty.Caption = "CCV Cons";
            this.colTotalCCVConsQty.FieldName = "TotalCCVConsQty";
            this.colTotalCCVConsQty.Name = "colTotalCCVConsQty";
            this.colTotalCCVConsQty.OptionsColumn.AllowEdit = false;
            this.colTotalCCVConsQty.OptionsColumn.AllowFocus = false;
            this.colTotalCCVConsQty.OptionsColumn.AllowSize = false;
            this.colTotalCCVConsQty.OptionsColumn.FixedWidth = true;
            this.colTotalCCVConsQty.OptionsColumn.ReadOnly = true;
            this.colTotalCCVConsQty.Visible = true;
            this.colTotalCCVConsQty.VisibleIndex = 11;
            this.colTotalCCVConsQty.Width = 50;
            this.colTotalIBTQty.Caption = "IBT Own";
            this.colTotalIBTQty.FieldName = "TotalIBTQty";
            this.colTotalIBTQty.Name = "colTotalIBTQty";
            this.colTotalIBTQty.OptionsColumn.AllowEdit = false;
            this.colTotalIBTQty.OptionsColumn.AllowFocus = false;
            this.colTotalIBTQty.OptionsColumn.AllowSize = false;
            this.colTotalIBTQty.OptionsColumn.FixedWidth = true;
            this.colTotalIBTQty.OptionsColumn.ReadOnly = true;
            this.colTotalIBTQty.Visible = true;
            this.colTotalIBTQty.VisibleIndex = 12;
            this.colTotalIBTQty.Width = 50;
            this.colTotalIBTConsQty.Caption = "IBT Cons";
            this.colTotalIBTConsQty.FieldName = "TotalIBTConsQty";
            this.colTotalIBTConsQty.Name = "colTotalIBTConsQty";
            this.colTotalIBTConsQty.OptionsColumn.AllowEdit = false;
            this.colTotalIBTConsQty.OptionsColumn.AllowFocus = false;
            this.colTotalIBTConsQty.OptionsColumn.AllowSize = false;
            this.colTotalIBTConsQty.OptionsColumn.FixedWidth = true;
            this.colTotalIBTConsQty.OptionsColumn.ReadOnly = true;
            this.colTotalIBTConsQty.Visible = true;
            this.colTotalIBTConsQty.VisibleIndex = 13;
            this.colTotalIBTConsQty.Width = 50;
            this.colTotalInvoiceQty.Caption = "Inv Own";
            this.colTotalInvoiceQty.FieldName = "TotalInvoiceQty";
            this.colTotalInvoiceQty.Name = "colTotalInvoiceQty";
            this.colTotalInvoiceQty.OptionsColumn.AllowEdit = false;
            this.colTotalInvoiceQty.OptionsColumn.AllowFocus = false;
            this.colTotalInvoiceQty.OptionsColumn.AllowSize = false;
            this.colTotalInvoiceQty.OptionsColumn.FixedWidth = true;
            this.colTotalInvoiceQty.OptionsColumn.ReadOnly = true;
            this.colTotalInvoiceQty.Visible = true;
            this.colTotalInvoiceQty.VisibleIndex = 6;
            this.colTotalInvoiceQty.Width = 50;
            this.colTotalInvoiceConsQty.Caption = "Inv Cons";
            this.colTotalInvoiceConsQty.FieldName = "TotalInvoiceConsQty";
            this.colTotalInvoiceConsQty.Name = "colTotalInvoiceConsQty";
            this.colTotalInvoiceConsQty.OptionsColumn.AllowEdit = false;
            this.colTotalInvoiceConsQty.OptionsColumn.AllowFocus = false;
            this.colTotalInvoiceConsQty.OptionsColumn.AllowSize = false;
            this.colTotalInvoiceConsQty.OptionsColumn.FixedWidth = true;
            this.colTotalInvoiceConsQty.OptionsColumn.ReadOnly = true;
            this.colTotalInvoiceConsQty.Visible = true;
            this.colTotalInvoiceConsQty.VisibleIndex = 7;
            this.colTotalInvoiceConsQty.Width = 50;
            this.colTotalCreditQty.Caption = "Cred Own";
            this.colTotalCreditQty.FieldName = "TotalCreditQty";
            this.colTotalCreditQty.Name = "colTotalCreditQty";
            this.colTotalCreditQty.OptionsColumn.AllowEdit = false;
            this.colTotalCreditQty.OptionsColumn.AllowFocus = false;
            this.colTotalCreditQty.OptionsColumn.AllowSize = false;
            this.colTotalCreditQty.OptionsColumn.FixedWidth = true;
            this.colTotalCreditQty.OptionsColumn.ReadOnly = true;
            this.colTotalCreditQty.Visible = true;
            this.colTotalCreditQty.VisibleIndex = 8;
            this.colTotalCreditQty.Width = 50;
            this.colTotalCreditConsQty.Caption = "Cred Cons";
            this.colTotalCreditConsQty.FieldName = "TotalCreditConsQty";
            this.colTotalCreditConsQty.Name = "colTotalCreditConsQty";
            this.colTotalCreditConsQty.OptionsColumn.AllowEdit = false;
            this.colTotalCreditConsQty.OptionsColumn.AllowFocus = false;
            this.colTotalCreditConsQty.OptionsColumn.AllowSize = false;
            this.colTotalCreditConsQty.OptionsColumn.FixedWidth = true;
            this.colTotalCreditConsQty.OptionsColumn.ReadOnly = true;
            this.colTotalCreditConsQty.Visible = true;
            this.colTotalCreditConsQty.VisibleIndex = 9;
            this.colTotalCreditConsQty.Width = 50;
            this.colTotalAdjustQty.Caption = "ADJ Own";
            this.colTotalAdjustQty.FieldName = "TotalAdjustQty";
            this.colTotalAdjustQty.Name = "colTotalAdjustQty";
            this.colTotalAdjustQty.OptionsColumn.AllowEdit = false;
            this.colTotalAdjustQty.OptionsColumn.AllowFocus = false;
            this.colTotalAdjustQty.OptionsColumn.AllowSize = false;
            this.colTotalAdjustQty.OptionsColumn.FixedWidth = true;
            this.colTotalAdjustQty.OptionsColumn.ReadOnly = true;
            this.colTotalAdjustQty.Visible = true;
            this.colTotalAdjustQty.VisibleIndex = 14;
            this.colTotalAdjustQty.Width = 50;
            this.colTotalAdjustConsQty.Caption = "ADJ Cons";
            this.colTotalAdjustConsQty.FieldName = "TotalAdjustConsQty";
            this.colTotalAdjustConsQty.Name = "colTotalAdjustConsQty";
            this.colTotalAdjustConsQty.OptionsColumn.AllowEdit = false;
            this.colTotalAdjustConsQty.OptionsColumn.AllowFocus = false;
            this.colTotalAdjustConsQty.OptionsColumn.AllowSize = false;
            this.colTotalAdjustConsQty.OptionsColumn.FixedWidth = true;
            this.colTotalAdjustConsQty.OptionsColumn.ReadOnly = true;
            this.colTotalAdjustConsQty.Visible = true;
            this.colTotalAdjustConsQty.VisibleIndex = 15;
            this.colTotalAdjustConsQty.Width = 50;
            this.colItemCost.Caption = "Cost";
            this.colItemCost.DisplayFormat.FormatString = "{0:N2}";
            this.colItemCost.DisplayFormat.FormatType = FormatType.Numeric;
            this.colItemCost.FieldName = "LastReceivedCost";
            this.colItemCost.Name = "colItemCost";
            this.colItemCost.OptionsColumn.AllowEdit = false;
            this.colItemCost.OptionsColumn.AllowFocus = false;
            this.colItemCost.OptionsColumn.AllowSize = false;
            this.colItemCost.OptionsColumn.FixedWidth = true;
            this.colItemCost.Visible = true;
            this.colItemCost.VisibleIndex = 20;
            this.colItemCost.Width = 80;
            this.colTotalCost.Caption = "Total Cost";
            this.colTotalCost.DisplayFormat.FormatString = "{0:N2}";
            this.colTotalCost.DisplayFormat.FormatType = FormatType.Numeric;
            this.colTotalCost.FieldName = "TotalCost";
            this.colTotalCost.Name = "colTotalCost";
            this.colTotalCost.OptionsColumn.AllowEdit = false;
            this.colTotalCost.OptionsColumn.AllowFocus = false;
            this.colTotalCost.OptionsColumn.AllowSize = false;
            this.colTotalCost.OptionsColumn.FixedWidth = true;
            this.colTotalCost.Visible = true;
            this.colTotalCost.VisibleIndex = 21;
            this.colTotalCost.Width = 80;
            this.panelControl14.Controls.Add(this.btnPrintAnalize);
            this.panelControl14.Controls.Add(this.btnUpdateExpectedOHQTy);
            this.panelControl14.Dock = DockStyle.Bottom;
            this.panelControl14.Location = new Point(0, 745);
            this.panelControl14.Margin = new Padding(3, 2, 3, 2);
            this.panelControl14.Name = "panelControl14";
            this.panelControl14.Size = new Size(1529, 29);
            this.panelControl14.TabIndex = 45;
            this.btnPrintAnalize.Dock = DockStyle.Right;
            this.btnPrintAnalize.Image = (Image)resources.GetObject("btnPrintAnalize.Image");
            this.btnPrintAnalize.Location = new Point(1463, 2);
            this.btnPrintAnalize.Name = "btnPrintAnalize";
            this.btnPrintAnalize.Size = new Size(64, 25);
            this.btnPrintAnalize.TabIndex = 54;
            this.btnPrintAnalize.Text = "Print";
            this.btnPrintAnalize.Click += new EventHandler(this.btnPrintAnalize_Click);
            this.btnUpdateExpectedOHQTy.Dock = DockStyle.Left;
            this.btnUpdateExpectedOHQTy.Image = (Image)resources.GetObject("btnUpdateExpectedOHQTy.Image");
            this.btnUpdateExpectedOHQTy.Location = new Point(2, 2);
            this.btnUpdateExpectedOHQTy.Margin = new Padding(3, 2, 3, 2);
            this.btnUpdateExpectedOHQTy.Name = "btnUpdateExpectedOHQTy";
            this.btnUpdateExpectedOHQTy.Size = new Size(192, 25);
            this.btnUpdateExpectedOHQTy.TabIndex = 53;
            this.btnUpdateExpectedOHQTy.Text = "Update Expected OnHand Qty";
            this.btnUpdateExpectedOHQTy.Click += new EventHandler(this.btnUpdateExpectedOHQTy_Click);
            this.panelControl13.Controls.Add(this.btnProcessItemQty);
            this.panelControl13.Controls.Add(this.chkIncludeAliasDetail);
            this.panelControl13.Controls.Add(this.pnlGTBA);
            this.panelControl13.Controls.Add(this.labelControl24);
            this.panelControl13.Controls.Add(this.dteQtyAnalysis);
            this.panelControl13.Dock = DockStyle.Top;
            this.panelControl13.Location = new Point(0, 0);
            this.panelControl13.Margin = new Padding(3, 2, 3, 2);
            this.panelControl13.Name = "panelControl13";
            this.panelControl13.Size = new Size(1529, 62);
            this.panelControl13.TabIndex = 14;
            this.btnProcessItemQty.Location = new Point(329, 33);
            this.btnProcessItemQty.Margin = new Padding(3, 2, 3, 2);
            this.btnProcessItemQty.Name = "btnProcessItemQty";
            this.btnProcessItemQty.Size = new Size(104, 24);
            this.btnProcessItemQty.TabIndex = 221;
            this.btnProcessItemQty.Text = "Process Inventory";
            this.btnProcessItemQty.Click += new EventHandler(this.btnProcessItemQty_Click);
            this.chkIncludeAliasDetail.Location = new Point(221, 35);
            this.chkIncludeAliasDetail.Margin = new Padding(3, 2, 3, 2);
            this.chkIncludeAliasDetail.Name = "chkIncludeAliasDetail";
            this.chkIncludeAliasDetail.Properties.Caption = "Include Aliases";
            this.chkIncludeAliasDetail.Size = new Size(128, 19);
            this.chkIncludeAliasDetail.TabIndex = 223;
            this.pnlGTBA.BorderStyle = BorderStyles.NoBorder;
            this.pnlGTBA.Location = new Point(10, 4);
            this.pnlGTBA.Margin = new Padding(3, 2, 3, 2);
            this.pnlGTBA.Name = "pnlGTBA";
            this.pnlGTBA.Size = new Size(889, 24);
            this.pnlGTBA.TabIndex = 222;
            this.labelControl24.Location = new Point(11, 37);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new Size(54, 13);
            this.labelControl24.TabIndex = 220;
            this.labelControl24.Text = "From Date:";
            this.dteQtyAnalysis.EditValue = new DateTime(2000, 1, 1, 6, 7, 34, 0);
            this.dteQtyAnalysis.Location = new Point(73, 34);
            this.dteQtyAnalysis.Margin = new Padding(3, 2, 3, 2);
            this.dteQtyAnalysis.Name = "dteQtyAnalysis";
            this.dteQtyAnalysis.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.dteQtyAnalysis.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.dteQtyAnalysis.Size = new Size(142, 20);
            this.dteQtyAnalysis.TabIndex = 219;
            this.xtraTabPage4.Controls.Add(this.pgpAnalizeCleanup);
            this.xtraTabPage4.Controls.Add(this.gridControl14);
            this.xtraTabPage4.Controls.Add(this.panelControl18);
            this.xtraTabPage4.Controls.Add(this.panelControl17);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new Size(1529, 774);
            this.xtraTabPage4.Text = "Inventory Cleanup";
            this.pgpAnalizeCleanup.Appearance.BackColor = Color.Transparent;
            this.pgpAnalizeCleanup.Appearance.Options.UseBackColor = true;
            this.pgpAnalizeCleanup.AppearanceCaption.Font = new Font("Microsoft Sans Serif", 9f);
            this.pgpAnalizeCleanup.AppearanceCaption.Options.UseFont = true;
            this.pgpAnalizeCleanup.AppearanceDescription.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.pgpAnalizeCleanup.AppearanceDescription.Options.UseFont = true;
            this.pgpAnalizeCleanup.Description = "Analyzing Inventory ...";
            this.pgpAnalizeCleanup.Dock = DockStyle.Top;
            this.pgpAnalizeCleanup.Location = new Point(0, 34);
            this.pgpAnalizeCleanup.Name = "pgpAnalizeCleanup";
            this.pgpAnalizeCleanup.Size = new Size(1529, 42);
            this.pgpAnalizeCleanup.TabIndex = 49;
            this.pgpAnalizeCleanup.Text = "progressPanel2";
            this.pgpAnalizeCleanup.Visible = false;
            this.gridControl14.DataSource = this.bsCanDelete;
            this.gridControl14.Dock = DockStyle.Fill;
            this.gridControl14.Location = new Point(0, 34);
            this.gridControl14.MainView = this.gvInvCleanup;
            this.gridControl14.Name = "gridControl14";
            this.gridControl14.RepositoryItems.AddRange(new RepositoryItem[] { this.bbtnViewInventoryCleanup });
            this.gridControl14.Size = new Size(1529, 711);
            this.gridControl14.TabIndex = 48;
            this.gridControl14.ViewCollection.AddRange(new BaseView[] { this.gvInvCleanup });
            this.bsCanDelete.DataSource = typeof(Inventories.CanDelete);
            this.gvInvCleanup.Columns.AddRange(new GridColumn[] {
                this.colPartNumber6, this.colDesc, this.colBarcode2, this.colOH, this.colConsOH, this.colCost1,
                this.colSelling, this.colInvGroup2, this.colInvType2, this.colInvBrand2, this.colCreateDate, this.colLastActionDate });
            this.gvInvCleanup.GridControl = this.gridControl14;
            this.gvInvCleanup.Name = "gvInvCleanup";
            this.gvInvCleanup.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvInvCleanup.OptionsSelection.MultiSelect = true;
            this.gvInvCleanup.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            this.gvInvCleanup.OptionsView.ShowGroupPanel = false;
            this.gvInvCleanup.RowClick += new RowClickEventHandler(this.gvInvCleanup_RowClick);
            this.gvInvCleanup.RowCellClick += new RowCellClickEventHandler(this.gvInvCleanup_RowCellClick);
            this.gvInvCleanup.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gvInvCleanup_FocusedRowChanged);
            this.colPartNumber6.ColumnEdit = this.bbtnViewInventoryCleanup;
            this.colPartNumber6.FieldName = "PartNumber";
            this.colPartNumber6.Name = "colPartNumber6";
            this.colPartNumber6.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            this.colPartNumber6.Visible = true;
            this.colPartNumber6.VisibleIndex = 1;
            this.colPartNumber6.Width = 132;
            this.bbtnViewInventoryCleanup.AutoHeight = false;
            this.bbtnViewInventoryCleanup.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.bbtnViewInventoryCleanup.Name = "bbtnViewInventoryCleanup";
            this.bbtnViewInventoryCleanup.ButtonClick += new ButtonPressedEventHandler(this.bbtnViewInventoryCleanup_ButtonClick);
            this.colDesc.FieldName = "Desc";
            this.colDesc.Name = "colDesc";
            this.colDesc.Visible = true;
            this.colDesc.VisibleIndex = 2;
            this.colDesc.Width = 113;
            this.colBarcode2.FieldName = "Barcode";
            this.colBarcode2.Name = "colBarcode2";
            this.colBarcode2.Visible = true;
            this.colBarcode2.VisibleIndex = 3;
            this.colBarcode2.Width = 113;
            this.colOH.FieldName = "OH";
            this.colOH.Name = "colOH";
            this.colOH.Visible = true;
            this.colOH.VisibleIndex = 4;
            this.colOH.Width = 113;
            this.colConsOH.FieldName = "ConsOH";
            this.colConsOH.Name = "colConsOH";
            this.colConsOH.Visible = true;
            this.colConsOH.VisibleIndex = 5;
            this.colConsOH.Width = 113;
            this.colCost1.FieldName = "Cost";
            this.colCost1.Name = "colCost1";
            this.colCost1.Visible = true;
            this.colCost1.VisibleIndex = 6;
            this.colCost1.Width = 113;
            this.colSelling.FieldName = "Selling";
            this.colSelling.Name = "colSelling";
            this.colSelling.Visible = true;
            this.colSelling.VisibleIndex = 7;
            this.colSelling.Width = 113;
            this.colInvGroup2.FieldName = "InvGroup";
            this.colInvGroup2.Name = "colInvGroup2";
            this.colInvGroup2.Visible = true;
            this.colInvGroup2.VisibleIndex = 8;
            this.colInvGroup2.Width = 113;
            this.colInvType2.FieldName = "InvType";
            this.colInvType2.Name = "colInvType2";
            this.colInvType2.Visible = true;
            this.colInvType2.VisibleIndex = 9;
            this.colInvType2.Width = 113;
            this.colInvBrand2.FieldName = "InvBrand";
            this.colInvBrand2.Name = "colInvBrand2";
            this.colInvBrand2.Visible = true;
            this.colInvBrand2.VisibleIndex = 10;
            this.colInvBrand2.Width = 113;
            this.colCreateDate.FieldName = "CreateDate";
            this.colCreateDate.Name = "colCreateDate";
            this.colCreateDate.Visible = true;
            this.colCreateDate.VisibleIndex = 11;
            this.colCreateDate.Width = 113;
            this.colLastActionDate.FieldName = "LastActionDate";
            this.colLastActionDate.Name = "colLastActionDate";
            this.colLastActionDate.Visible = true;
            this.colLastActionDate.VisibleIndex = 12;
            this.colLastActionDate.Width = 127;
            this.panelControl18.Controls.Add(this.chkItemCodesOnly);
            this.panelControl18.Controls.Add(this.pnlGTBCleanup);
            this.panelControl18.Controls.Add(this.btnProcessCanDelete);
            this.panelControl18.Dock = DockStyle.Top;
            this.panelControl18.Location = new Point(0, 0);
            this.panelControl18.Margin = new Padding(3, 2, 3, 2);
            this.panelControl18.Name = "panelControl18";
            this.panelControl18.Size = new Size(1529, 34);
            this.panelControl18.TabIndex = 47;
            this.chkItemCodesOnly.Location = new Point(905, 7);
            this.chkItemCodesOnly.Margin = new Padding(3, 2, 3, 2);
            this.chkItemCodesOnly.Name = "chkItemCodesOnly";
            this.chkItemCodesOnly.Properties.Caption = "Check Itemcodes Only";
            this.chkItemCodesOnly.Size = new Size(128, 19);
            this.chkItemCodesOnly.TabIndex = 269;
            this.chkItemCodesOnly.CheckedChanged += new EventHandler(this.chkItemCodesOnly_CheckedChanged);
            this.pnlGTBCleanup.BorderStyle = BorderStyles.NoBorder;
            this.pnlGTBCleanup.Location = new Point(10, 4);
            this.pnlGTBCleanup.Margin = new Padding(3, 2, 3, 2);
            this.pnlGTBCleanup.Name = "pnlGTBCleanup";
            this.pnlGTBCleanup.Size = new Size(889, 24);
            this.pnlGTBCleanup.TabIndex = 222;
            this.btnProcessCanDelete.Dock = DockStyle.Right;
            this.btnProcessCanDelete.Location = new Point(1392, 2);
            this.btnProcessCanDelete.Margin = new Padding(3, 2, 3, 2);
            this.btnProcessCanDelete.Name = "btnProcessCanDelete";
            this.btnProcessCanDelete.Size = new Size(135, 30);
            this.btnProcessCanDelete.TabIndex = 221;
            this.btnProcessCanDelete.Text = "Process Inventory";
            this.btnProcessCanDelete.Click += new EventHandler(this.btnProcessCanDelete_Click);
            this.panelControl17.Controls.Add(this.btnDeleteFromInventory);
            this.panelControl17.Dock = DockStyle.Bottom;
            this.panelControl17.Location = new Point(0, 745);
            this.panelControl17.Margin = new Padding(3, 2, 3, 2);
            this.panelControl17.Name = "panelControl17";
            this.panelControl17.Size = new Size(1529, 29);
            this.panelControl17.TabIndex = 46;
        }
    }

    #endregion
    
}
