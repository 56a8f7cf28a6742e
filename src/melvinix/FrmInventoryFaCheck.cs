/*
 * Firearm integrity check of one item (opened from ctrlInventoryDetails with ItemCode,
 * Description and the item's on-hand quantity in CurrentOh): lists the item's serial numbers
 * with where each one is and its firearm register entry, and sets the serials in stock against
 * the on-hand quantity, naming in-stock serials that have no register entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;

namespace melvinix
{
    public class FrmInventoryFaCheck : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The opener must set ItemCode, Description and CurrentOh before the form is shown,
        /// because the Load handler reads them only once. ItemCode is compared with PartNumber
        /// exactly as given, with no trimming.
        /// </summary>
        public string ItemCode = "";
        public string Description = "";
        public int CurrentOh = 0;

        private IContainer components = null;
        private LabelControl lblItem;
        private GridControl gcSerials;
        private GridView gvSerials;
        private PanelControl pnlResult;
        private LabelControl lblResult;
        public SimpleButton btnClose;

        public FrmInventoryFaCheck()
        {
            InitializeComponent();
        }

        private void FrmInventoryFaCheck_Load(object sender, EventArgs e)
        {
            lblItem.Text = ItemCode + "  " + Description;
            // Objecttype is compared with the text of the InStock enum member. Objecttype is
            // trimmed first and null counts as empty, so padded or missing values do not break the
            // counts.
            string InStock = InventoryDL.ObjectType.InStock.ToString();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The filter runs in the database. The first ToList brings the rows into memory,
                // and the sort by SerialNumber is done there.
                var serials = db.InventorySerialNumbers.Where(x => x.PartNumber == ItemCode)
                    .Select(x => new { x.SerialNumber, x.Warehouse, x.Objecttype, x.Objectnumber, x.FARegID, x.GRVNumber })
                    .ToList().OrderBy(x => x.SerialNumber).ToList();
                gcSerials.DataSource = serials;
                int inStock = serials.Count(x => (x.Objecttype ?? "").Trim() == InStock);
                // A serial counts as unregistered when its FARegID is null or 0. Only serials in
                // stock are counted.
                int noRegister = serials.Count(x => (x.Objecttype ?? "").Trim() == InStock && (x.FARegID ?? 0) == 0);
                // The difference is on-hand minus serials in stock. For example, CurrentOh 5 with
                // 3 serials in stock shows "Difference: 2.", and a negative number means more
                // serials than on-hand.
                lblResult.Text = "On hand: " + CurrentOh + "    Serials in stock: " + inStock +
                                 (inStock == CurrentOh ? "    In balance." : "    Difference: " + (CurrentOh - inStock) + ".") +
                                 (noRegister > 0 ? "    " + noRegister + " in stock without a register entry." : "");
                // Green only when the count balances and every serial in stock has a register
                // entry. Either failure turns it red.
                lblResult.ForeColor = inStock == CurrentOh && noRegister == 0 ? Color.DarkGreen : Color.DarkRed;
            }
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

        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblItem = new LabelControl();
            this.gcSerials = new GridControl();
            this.gvSerials = new GridView();
            this.pnlResult = new PanelControl();
            this.lblResult = new LabelControl();
            this.btnClose = new SimpleButton();
            ((ISupportInitialize)(this.gcSerials)).BeginInit();
            ((ISupportInitialize)(this.gvSerials)).BeginInit();
            this.SuspendLayout();
            this.lblItem.Dock = DockStyle.Top;
            this.lblItem.Padding = new Padding(6);
            this.gvSerials.GridControl = this.gcSerials;
            this.gvSerials.Name = "gvSerials";
            this.gvSerials.OptionsBehavior.Editable = false;
            this.gcSerials.Dock = DockStyle.Fill;
            this.gcSerials.MainView = this.gvSerials;
            this.gcSerials.Name = "gcSerials";
            this.gcSerials.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvSerials });
            this.lblResult.Location = new Point(8, 12);
            this.lblResult.Name = "lblResult";
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.Location = new Point(550, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(80, 26);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.pnlResult.Controls.Add(this.lblResult);
            this.pnlResult.Controls.Add(this.btnClose);
            this.pnlResult.Dock = DockStyle.Bottom;
            this.pnlResult.Size = new Size(640, 40);
            this.ClientSize = new Size(640, 360);
            this.Controls.Add(this.gcSerials);
            this.Controls.Add(this.pnlResult);
            this.Controls.Add(this.lblItem);
            this.Name = "FrmInventoryFaCheck";
            this.Text = "Firearm Integrity Check";
            this.Load += new EventHandler(this.FrmInventoryFaCheck_Load);
            ((ISupportInitialize)(this.gcSerials)).EndInit();
            ((ISupportInitialize)(this.gvSerials)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
