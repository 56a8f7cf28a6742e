/*
 * Shows one supplier's CCV header history in a DevExpress grid, newest first. Nothing appears
 * until a caller runs LoadHist, because the Load handler does nothing. LoadHist binds a filtered,
 * sorted list to bsCCVHeaderHist, which feeds the grid. The row focus and click handlers track the
 * current row in SelectedRow. The CCVNumber column button reads that row and opens it in a modal
 * frmCCVN, and the Print button shows the grid's print preview.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;

namespace MiraLin
{
	public class ctrlSupplierHistoryCCV : DevExpress.XtraEditors.XtraUserControl
	{
		public ctrlSupplierHistoryCCV()
		{
			this.InitializeComponent();
		}

		public string SupplierNumber;
		private int LastIndex = 0;
		private HistoryDCDataContext db = new HistoryDCDataContext();
		private void ctrlSupplierHistoryCCV_Load(object sender, EventArgs e)
		{
			
		}
		
		/// <summary>
		/// Upper-casing both sides makes the match case-insensitive, so "abc01" finds a stored
		/// "ABC01". Each call replaces db with a new context. ToList runs the query at once, so the
		/// grid binds to an in-memory list.
		/// </summary>
		public void LoadHist(string SupplierNumber)
		{
			db = new HistoryDCDataContext();
			bsCCVHeaderHist.DataSource = db.CCVHeaderHists.Where(x => x.SupplierNumber.ToUpper() == SupplierNumber.ToUpper()).OrderByDescending(x => x.CCVDate).ToList();
		}
		/// <summary>
		/// Grid row handle read by bbtnCCV_ButtonClick. Three events update it, so clicking a row
		/// that already has focus still sets it.
		/// </summary>
		private int SelectedRow;

		
		private void gridVHistoryCCV_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			SelectedRow = e.FocusedRowHandle;
		}

		private void gridVHistoryCCV_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
		{
			SelectedRow = e.RowHandle;
		}

		private void gridVHistoryCCV_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
		{
			SelectedRow = e.RowHandle;
		}

		/// <summary>
		/// Opens the CCV from the tracked row as an existing record rather than a new one, with no
		/// supplier context. The form is disposed once its modal dialog closes.
		/// </summary>
		private void bbtnCCV_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			var CCVNum = gridVHistoryCCV.GetRowCellValue(SelectedRow, "CCVNumber");
			var x = new frmCCVN();
			x.CCVNum = CCVNum.ToString();
			x.IsFromSupplier = false;
			x.IsNewCCV = false;
			x.SupplierNumber = "";
			x.ShowDialog();
			x.Dispose();
		}

		/// <summary>
		/// If grid printing is not available, shows an error and returns without opening the
		/// preview.
		/// </summary>
		private void btnPrintHistory_Click(object sender, EventArgs e)
		{
			//Grid printing
			if(!gridCHistoryCCV.IsPrintingAvailable)
			{
				MessageBox.Show("The 'DevExpress.XtraPrinting' library is not found", "Error");
				return;
			}
			gridVHistoryCCV.ShowPrintPreview();
		}

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlSupplierHistoryCCV));
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.gridCHistoryCCV = new DevExpress.XtraGrid.GridControl();
			this.bsCCVHeaderHist = new System.Windows.Forms.BindingSource(this.components);
			this.gridVHistoryCCV = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colCCVNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.bbtnCCV = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.colCCVDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCCVType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGRVNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSupInvNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colInclusive = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colIsConsignment = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPONumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.btnPrintHistory = new DevExpress.XtraEditors.SimpleButton();
			this.colProcessed = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridCHistoryCCV)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCCVHeaderHist)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridVHistoryCCV)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bbtnCCV)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.gridCHistoryCCV);
			this.panelControl1.Controls.Add(this.panelControl2);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl1.Location = new System.Drawing.Point(0, 0);
			this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(768, 347);
			this.panelControl1.TabIndex = 0;
			// 
			// gridCHistoryCCV
			// 
			this.gridCHistoryCCV.DataSource = this.bsCCVHeaderHist;
			this.gridCHistoryCCV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridCHistoryCCV.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gridCHistoryCCV.Location = new System.Drawing.Point(0, 0);
			this.gridCHistoryCCV.MainView = this.gridVHistoryCCV;
			this.gridCHistoryCCV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gridCHistoryCCV.Name = "gridCHistoryCCV";
			this.gridCHistoryCCV.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnCCV});
			this.gridCHistoryCCV.Size = new System.Drawing.Size(768, 314);
			this.gridCHistoryCCV.TabIndex = 0;
			this.gridCHistoryCCV.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridVHistoryCCV});
			// 
			// bsCCVHeaderHist
			// 
			this.bsCCVHeaderHist.DataSource = typeof(MiraLin.CCVHeaderHist);
			// 
			// gridVHistoryCCV
			// 
			this.gridVHistoryCCV.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.gridVHistoryCCV.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Green;
			this.gridVHistoryCCV.Appearance.FocusedRow.Options.UseBackColor = true;
			this.gridVHistoryCCV.Appearance.FocusedRow.Options.UseForeColor = true;
			this.gridVHistoryCCV.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCCVNumber,
            this.colCCVDate,
            this.colCCVType,
            this.colGRVNumber,
            this.colSupInvNumber,
            this.colInclusive,
            this.colIsConsignment,
            this.colPONumber,
            this.colProcessed});
			this.gridVHistoryCCV.GridControl = this.gridCHistoryCCV;
			this.gridVHistoryCCV.Name = "gridVHistoryCCV";
			this.gridVHistoryCCV.OptionsView.ShowGroupPanel = false;
			this.gridVHistoryCCV.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridVHistoryCCV_RowClick);
			this.gridVHistoryCCV.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridVHistoryCCV_RowCellClick);
			this.gridVHistoryCCV.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridVHistoryCCV_FocusedRowChanged);
			// 
			// colCCVNumber
			// 
			this.colCCVNumber.ColumnEdit = this.bbtnCCV;
			this.colCCVNumber.FieldName = "CCVNumber";
			this.colCCVNumber.Name = "colCCVNumber";
			this.colCCVNumber.OptionsColumn.AllowMove = false;
			this.colCCVNumber.OptionsColumn.AllowSize = false;
			this.colCCVNumber.OptionsColumn.FixedWidth = true;
			this.colCCVNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			this.colCCVNumber.Visible = true;
			this.colCCVNumber.VisibleIndex = 0;
			this.colCCVNumber.Width = 100;
			// 
			// bbtnCCV
			// 
			this.bbtnCCV.AutoHeight = false;
			this.bbtnCCV.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
			this.bbtnCCV.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.bbtnCCV.Name = "bbtnCCV";
			this.bbtnCCV.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnCCV_ButtonClick);
			// 
			// colCCVDate
			// 
			this.colCCVDate.DisplayFormat.FormatString = "d";
			this.colCCVDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colCCVDate.FieldName = "CCVDate";
			this.colCCVDate.Name = "colCCVDate";
			this.colCCVDate.OptionsColumn.AllowEdit = false;
			this.colCCVDate.OptionsColumn.AllowFocus = false;
			this.colCCVDate.OptionsColumn.AllowSize = false;
			this.colCCVDate.OptionsColumn.FixedWidth = true;
			this.colCCVDate.OptionsColumn.ReadOnly = true;
			this.colCCVDate.Visible = true;
			this.colCCVDate.VisibleIndex = 1;
			this.colCCVDate.Width = 70;
			// 
			// colCCVType
			// 
			this.colCCVType.FieldName = "CCVType";
			this.colCCVType.Name = "colCCVType";
			this.colCCVType.OptionsColumn.AllowEdit = false;
			this.colCCVType.OptionsColumn.AllowFocus = false;
			this.colCCVType.OptionsColumn.AllowSize = false;
			this.colCCVType.OptionsColumn.FixedWidth = true;
			this.colCCVType.OptionsColumn.ReadOnly = true;
			this.colCCVType.Visible = true;
			this.colCCVType.VisibleIndex = 3;
			this.colCCVType.Width = 80;
			// 
			// colGRVNumber
			// 
			this.colGRVNumber.FieldName = "GRVNumber";
			this.colGRVNumber.Name = "colGRVNumber";
			this.colGRVNumber.OptionsColumn.AllowEdit = false;
			this.colGRVNumber.OptionsColumn.AllowFocus = false;
			this.colGRVNumber.OptionsColumn.AllowSize = false;
			this.colGRVNumber.OptionsColumn.FixedWidth = true;
			this.colGRVNumber.OptionsColumn.ReadOnly = true;
			this.colGRVNumber.Visible = true;
			this.colGRVNumber.VisibleIndex = 2;
			this.colGRVNumber.Width = 80;
			// 
			// colSupInvNumber
			// 
			this.colSupInvNumber.Caption = "Sup Inv #";
			this.colSupInvNumber.FieldName = "SupInvNumber";
			this.colSupInvNumber.Name = "colSupInvNumber";
			this.colSupInvNumber.OptionsColumn.AllowEdit = false;
			this.colSupInvNumber.OptionsColumn.AllowFocus = false;
			this.colSupInvNumber.OptionsColumn.AllowSize = false;
			this.colSupInvNumber.OptionsColumn.FixedWidth = true;
			this.colSupInvNumber.OptionsColumn.ReadOnly = true;
			this.colSupInvNumber.Visible = true;
			this.colSupInvNumber.VisibleIndex = 4;
			this.colSupInvNumber.Width = 80;
			// 
			// colInclusive
			// 
			this.colInclusive.DisplayFormat.FormatString = "{0:N2}";
			this.colInclusive.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colInclusive.FieldName = "Inclusive";
			this.colInclusive.Name = "colInclusive";
			this.colInclusive.OptionsColumn.AllowEdit = false;
			this.colInclusive.OptionsColumn.AllowFocus = false;
			this.colInclusive.OptionsColumn.AllowSize = false;
			this.colInclusive.OptionsColumn.FixedWidth = true;
			this.colInclusive.OptionsColumn.ReadOnly = true;
			this.colInclusive.Visible = true;
			this.colInclusive.VisibleIndex = 5;
			this.colInclusive.Width = 80;
			// 
			// colIsConsignment
			// 
			this.colIsConsignment.Caption = "Con";
			this.colIsConsignment.FieldName = "IsConsignment";
			this.colIsConsignment.Name = "colIsConsignment";
			this.colIsConsignment.OptionsColumn.AllowEdit = false;
			this.colIsConsignment.OptionsColumn.AllowFocus = false;
			this.colIsConsignment.OptionsColumn.AllowSize = false;
			this.colIsConsignment.OptionsColumn.FixedWidth = true;
			this.colIsConsignment.OptionsColumn.ReadOnly = true;
			this.colIsConsignment.Visible = true;
			this.colIsConsignment.VisibleIndex = 6;
			this.colIsConsignment.Width = 30;
			// 
			// colPONumber
			// 
			this.colPONumber.Caption = "Order #";
			this.colPONumber.FieldName = "PONumber";
			this.colPONumber.Name = "colPONumber";
			this.colPONumber.OptionsColumn.AllowEdit = false;
			this.colPONumber.OptionsColumn.AllowFocus = false;
			this.colPONumber.OptionsColumn.AllowMove = false;
			this.colPONumber.OptionsColumn.AllowSize = false;
			this.colPONumber.OptionsColumn.FixedWidth = true;
			this.colPONumber.OptionsColumn.ReadOnly = true;
			this.colPONumber.Visible = true;
			this.colPONumber.VisibleIndex = 7;
			this.colPONumber.Width = 80;
			// 
			// panelControl2
			// 
			this.panelControl2.Controls.Add(this.btnPrintHistory);
			this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl2.Location = new System.Drawing.Point(0, 314);
			this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Padding = new System.Windows.Forms.Padding(1);
			this.panelControl2.Size = new System.Drawing.Size(768, 33);
			this.panelControl2.TabIndex = 1;
			// 
			// btnPrintHistory
			// 
			this.btnPrintHistory.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnPrintHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintHistory.Image")));
			this.btnPrintHistory.Location = new System.Drawing.Point(678, 3);
			this.btnPrintHistory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnPrintHistory.Name = "btnPrintHistory";
			this.btnPrintHistory.Size = new System.Drawing.Size(87, 27);
			this.btnPrintHistory.TabIndex = 2;
			this.btnPrintHistory.Text = "Print";
			this.btnPrintHistory.Click += new System.EventHandler(this.btnPrintHistory_Click);
			// 
			// colProcessed
			// 
			this.colProcessed.Caption = "Fin";
			this.colProcessed.FieldName = "Processed";
			this.colProcessed.Name = "colProcessed";
			this.colProcessed.OptionsColumn.AllowEdit = false;
			this.colProcessed.OptionsColumn.AllowFocus = false;
			this.colProcessed.OptionsColumn.AllowSize = false;
			this.colProcessed.OptionsColumn.FixedWidth = true;
			this.colProcessed.OptionsColumn.ReadOnly = true;
			this.colProcessed.Visible = true;
			this.colProcessed.VisibleIndex = 8;
			this.colProcessed.Width = 40;
			// 
			// ctrlSupplierHistoryCCV
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelControl1);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "ctrlSupplierHistoryCCV";
			this.Size = new System.Drawing.Size(768, 347);
			this.Load += new System.EventHandler(this.ctrlSupplierHistoryCCV_Load);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridCHistoryCCV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCCVHeaderHist)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridVHistoryCCV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bbtnCCV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraGrid.GridControl gridCHistoryCCV;
		private DevExpress.XtraGrid.Views.Grid.GridView gridVHistoryCCV;
		private System.Windows.Forms.BindingSource bsCCVHeaderHist;
		private DevExpress.XtraGrid.Columns.GridColumn colCCVNumber;
		private DevExpress.XtraGrid.Columns.GridColumn colGRVNumber;
		private DevExpress.XtraGrid.Columns.GridColumn colCCVType;
		private DevExpress.XtraGrid.Columns.GridColumn colSupInvNumber;
		private DevExpress.XtraGrid.Columns.GridColumn colCCVDate;
		private DevExpress.XtraGrid.Columns.GridColumn colInclusive;
		private DevExpress.XtraGrid.Columns.GridColumn colIsConsignment;
		private DevExpress.XtraGrid.Columns.GridColumn colPONumber;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.SimpleButton btnPrintHistory;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnCCV;
		private DevExpress.XtraGrid.Columns.GridColumn colProcessed;
	}
}
