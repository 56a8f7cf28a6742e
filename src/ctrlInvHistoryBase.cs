/*
 * Common layout of the item history tabs that ctrlInventoryDetails docks in its history panel
 * (ctrlInvPOHistory, ctrlInvGRVHistory, ...): a read-only grid of one item's rows with a print
 * button under it. Each tab reads its rows through its Inventories lookup and names the columns
 * to show; double-clicking a row opens the document of that row where the tab knows how.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace MiraLin
{
    public class ctrlInvHistoryBase : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Item code of the rows shown, set by the tab's load method.
        /// </summary>
        public string _Partnumber = "";

        protected IContainer components = null;
        protected GridControl gcHistory;
        protected GridView gvHistory;
        public BindingSource bsHistory;
        protected PanelControl pnlButtons;
        public SimpleButton btnPrintHistory;

        public ctrlInvHistoryBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the visible columns, as pairs of field name and caption.
        /// </summary>
        protected void SetColumns(params string[] FieldsAndCaptions)
        {
            gvHistory.Columns.Clear();
            for (int i = 0; i + 1 < FieldsAndCaptions.Length; i += 2)
            {
                GridColumn col = new GridColumn();
                col.FieldName = FieldsAndCaptions[i];
                col.Name = "col" + FieldsAndCaptions[i];
                col.Caption = FieldsAndCaptions[i + 1];
                col.OptionsColumn.AllowEdit = false;
                col.Visible = true;
                col.VisibleIndex = i / 2;
                gvHistory.Columns.Add(col);
            }
        }

        protected void ShowRows(string Partnumber, IList Rows)
        {
            _Partnumber = Partnumber;
            bsHistory.DataSource = Rows;
            gvHistory.BestFitColumns();
        }

        /// <summary>
        /// Opens the document of the double-clicked row; the tabs that can, override it.
        /// </summary>
        protected virtual void OpenRow(object Row)
        {
        }

        private void gvHistory_DoubleClick(object sender, EventArgs e)
        {
            object Row = gvHistory.GetFocusedRow();
            if (Row != null)
            {
                OpenRow(Row);
            }
        }

        private void btnPrintHistory_Click(object sender, EventArgs e)
        {
            if (!gcHistory.IsPrintingAvailable)
            {
                MessageBox.Show("Printing is not available.", "Error");
            }
            else
            {
                gcHistory.ShowPrintPreview();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.gcHistory = new GridControl();
            this.gvHistory = new GridView();
            this.bsHistory = new BindingSource(this.components);
            this.pnlButtons = new PanelControl();
            this.btnPrintHistory = new SimpleButton();
            ((ISupportInitialize)(this.gcHistory)).BeginInit();
            ((ISupportInitialize)(this.gvHistory)).BeginInit();
            ((ISupportInitialize)(this.bsHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // gvHistory
            // 
            this.gvHistory.GridControl = this.gcHistory;
            this.gvHistory.Name = "gvHistory";
            this.gvHistory.OptionsBehavior.Editable = false;
            this.gvHistory.OptionsView.ShowGroupPanel = false;
            this.gvHistory.DoubleClick += new EventHandler(this.gvHistory_DoubleClick);
            // 
            // gcHistory
            // 
            this.gcHistory.DataSource = this.bsHistory;
            this.gcHistory.Dock = DockStyle.Fill;
            this.gcHistory.MainView = this.gvHistory;
            this.gcHistory.Name = "gcHistory";
            this.gcHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvHistory });
            // 
            // btnPrintHistory
            // 
            this.btnPrintHistory.Location = new Point(6, 5);
            this.btnPrintHistory.Name = "btnPrintHistory";
            this.btnPrintHistory.Size = new Size(90, 26);
            this.btnPrintHistory.Text = "Print";
            this.btnPrintHistory.Click += new EventHandler(this.btnPrintHistory_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnPrintHistory);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(600, 36);
            // 
            // ctrlInvHistoryBase
            // 
            this.Controls.Add(this.gcHistory);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ctrlInvHistoryBase";
            this.Size = new Size(600, 300);
            ((ISupportInitialize)(this.gcHistory)).EndInit();
            ((ISupportInitialize)(this.gvHistory)).EndInit();
            ((ISupportInitialize)(this.bsHistory)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
