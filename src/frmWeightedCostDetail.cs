/*
 * Shows how ctrlInventoryDetails worked out an item's weighted cost (cbd): the receipts it used,
 * the total quantity and value, and the weighted cost.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;

namespace MiraLin
{
    public class frmWeightedCostDetail : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Filled by the caller before the form is shown; Load only reads it.
        /// </summary>
        public InventoryDLLINQ.WeightedCostBreakdown cbd = new InventoryDLLINQ.WeightedCostBreakdown();

        private IContainer components = null;
        private GridControl gcReceipts;
        private GridView gvReceipts;
        private PanelControl pnlTotals;
        private LabelControl lblTotals;
        public SimpleButton btnClose;

        public frmWeightedCostDetail()
        {
            InitializeComponent();
        }

        private void frmWeightedCostDetail_Load(object sender, EventArgs e)
        {
            // A caller that assigns null gets an empty form that keeps its default title and
            // labels.
            if (cbd == null)
            {
                return;
            }
            Text = "Weighted Cost - " + cbd.PartNumber;
            gcReceipts.DataSource = cbd.Receipts;
            // N2 gives two decimal places in the current culture, so 1234.5 shows as 1,234.50
            // under a culture that uses commas for thousands.
            lblTotals.Text = "Quantity: " + cbd.TotalQuantity.ToString("N2") + "    Value: " + cbd.TotalValue.ToString("N2") +
                             "    Weighted Cost: " + cbd.WeightedCost.ToString("N2");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The receipts grid is read-only and fills the area above the bottom panel. The panel's
        /// Close button is anchored top-right, so it stays at the panel's right edge when the form
        /// widens.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.gcReceipts = new GridControl();
            this.gvReceipts = new GridView();
            this.pnlTotals = new PanelControl();
            this.lblTotals = new LabelControl();
            this.btnClose = new SimpleButton();
            ((ISupportInitialize)(this.gcReceipts)).BeginInit();
            ((ISupportInitialize)(this.gvReceipts)).BeginInit();
            this.SuspendLayout();
            this.gvReceipts.GridControl = this.gcReceipts;
            this.gvReceipts.Name = "gvReceipts";
            this.gvReceipts.OptionsBehavior.Editable = false;
            this.gcReceipts.Dock = DockStyle.Fill;
            this.gcReceipts.MainView = this.gvReceipts;
            this.gcReceipts.Name = "gcReceipts";
            this.gcReceipts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvReceipts });
            this.lblTotals.Location = new Point(8, 12);
            this.lblTotals.Name = "lblTotals";
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.Location = new Point(470, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(80, 26);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.pnlTotals.Controls.Add(this.lblTotals);
            this.pnlTotals.Controls.Add(this.btnClose);
            this.pnlTotals.Dock = DockStyle.Bottom;
            this.pnlTotals.Name = "pnlTotals";
            this.pnlTotals.Size = new Size(560, 40);
            this.ClientSize = new Size(560, 320);
            this.Controls.Add(this.gcReceipts);
            this.Controls.Add(this.pnlTotals);
            this.Name = "frmWeightedCostDetail";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Weighted Cost";
            this.Load += new EventHandler(this.frmWeightedCostDetail_Load);
            ((ISupportInitialize)(this.gcReceipts)).EndInit();
            ((ISupportInitialize)(this.gvReceipts)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
