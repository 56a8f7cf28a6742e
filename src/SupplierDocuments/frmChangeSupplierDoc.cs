/*
 * Moves a document on a supplier's statement (an invoice and what hangs on it: its GRVs, the
 * consignment invoices, the order and, if asked, the payments) to another supplier, through
 * clsSupplierPayments.ChangeSupplierNumber. The lists shown are what will move. Both suppliers'
 * ageing is worked out again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using MelvinixDataLib;
using MiraLin.Classes;

namespace MiraLin.SupplierDocuments
{
    /// <summary>
    /// Load reads `current` once, when the form is first shown, so the caller must assign it before
    /// showing the form. Load then fills the supplier picker and binds four preview grids. The
    /// Change button passes the picked supplier number and both check boxes to MoveDocument.
    /// MoveDocument builds the lists again through the same calls, moves the documents and
    /// refreshes ageing. The form closes with DialogResult.OK only after a move that reported no
    /// problem.
    /// </summary>
    public class frmChangeSupplierDoc : XtraForm
    {
        /// <summary>
        /// The statement line to move, set by ctrlSupplierStatement.
        /// </summary>
        public History.SuppStatement current;

        /// <summary>
        /// Used only for display: the grids bind to these lists, while MoveDocument builds its own
        /// lists when the move runs.
        /// </summary>
        private List<clsSupplierPayments.GRVListSuppChange> GRVList = new List<clsSupplierPayments.GRVListSuppChange>();
        private List<clsSupplierPayments.ConsListSuppChange> ConsList = new List<clsSupplierPayments.ConsListSuppChange>();
        private List<clsSupplierPayments.POListSuppChange> POList = new List<clsSupplierPayments.POListSuppChange>();
        private List<clsSupplierPayments.PMTListSuppChange> PMTList = new List<clsSupplierPayments.PMTListSuppChange>();

        private LabelControl lblDocument;
        private LookUpEdit leSupplier;
        private CheckEdit chkUpdateInvSupplier;
        private CheckEdit chkMovePayments;
        private GridControl gcGRV;
        private GridControl gcCons;
        private GridControl gcPO;
        private GridControl gcPMT;
        private SimpleButton btnChange;
        private SimpleButton btnClose;

        public frmChangeSupplierDoc()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Moves the statement line's documents to the chosen supplier. Returns null when done,
        /// else what is wrong (nothing is moved then).
        /// </summary>
        public static string MoveDocument(History.SuppStatement Line, string NewSupplier, bool UpdateInvSupplier, bool MovePayments)
        {
            if (Line == null)
            {
                return "No statement line selected.";
            }
            if (string.IsNullOrWhiteSpace(NewSupplier))
            {
                return "Please select the supplier to move the document to.";
            }
            // Both numbers are trimmed before comparing, so a stored code with trailing spaces
            // still counts as the same supplier.
            if (NewSupplier.Trim() == Line.Supplier.Trim())
            {
                return "The document already belongs to this supplier.";
            }
            string poNumber;
            // These calls must run in this order: GetGRVList also gives the order number for
            // GetPOList, GetConsList needs the GRVs, and GetPMTList needs both the GRVs and the
            // consignment lists.
            List<clsSupplierPayments.GRVListSuppChange> grvs = clsSupplierPayments.GetGRVList(Line, out poNumber);
            List<clsSupplierPayments.ConsListSuppChange> cons = clsSupplierPayments.GetConsList(Line, grvs);
            List<clsSupplierPayments.POListSuppChange> pos = clsSupplierPayments.GetPOList(poNumber);
            List<clsSupplierPayments.PMTListSuppChange> pmts = clsSupplierPayments.GetPMTList(grvs, cons, Line);
            clsSupplierPayments.ChangeSupplierNumber(NewSupplier.Trim(), Line, grvs, cons, pos, pmts, UpdateInvSupplier, MovePayments);
            // Ageing is rebuilt for both suppliers only once the move has been made.
            SupplierLINQ.RefreshSupplierAgeing(Line.Supplier.Trim());
            SupplierLINQ.RefreshSupplierAgeing(NewSupplier.Trim());
            return null;
        }

        private void frmChangeSupplierDoc_Load(object sender, EventArgs e)
        {
            // Without a statement line the form opens with no label, no suppliers and no lists.
            if (current == null)
            {
                return;
            }
            // The amount shown is Debit minus Credit, so a line with Credit 150 and no debit reads
            // -150.00.
            lblDocument.Text = current.JournalDesc + " " + current.Reference + " (" + current.RefInv + ") of " + current.Supplier + ", "
                + current.InvDate.ToShortDateString() + ", " + (current.Debit - current.Credit).ToString("N2");
            bool international;
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // FirstOrDefault gives false when the supplier number is not found, so an unknown
                // supplier is treated as not international.
                international = db.Suppliers.Where(x => x.SupplierNumber == current.Supplier).Select(x => x.IsInternational).FirstOrDefault();
            }
            // The picker offers only suppliers with the same international flag and leaves out the
            // document's current supplier.
            leSupplier.Properties.DataSource = FinancialDLLinq.GetSupplierList(international).Where(x => x.SupplierNumber != current.Supplier).ToList();
            string poNumber;
            GRVList = clsSupplierPayments.GetGRVList(current, out poNumber);
            ConsList = clsSupplierPayments.GetConsList(current, GRVList);
            POList = clsSupplierPayments.GetPOList(poNumber);
            PMTList = clsSupplierPayments.GetPMTList(GRVList, ConsList, current);
            gcGRV.DataSource = GRVList;
            gcCons.DataSource = ConsList;
            gcPO.DataSource = POList;
            gcPMT.DataSource = PMTList;
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            // EditValue holds SupplierNumber, the lookup's value member. With nothing picked, the
            // number is empty, the question is skipped and MoveDocument returns its
            // select-a-supplier warning.
            string supplier = leSupplier.EditValue == null ? "" : leSupplier.EditValue.ToString();
            if (supplier.Length > 0 && XtraMessageBox.Show("Move this document to supplier " + supplier + "?", "Change Supplier", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                string problem = MoveDocument(current, supplier, chkUpdateInvSupplier.Checked, chkMovePayments.Checked);
                // A returned problem comes from the checks that run before any list is built, so
                // the form stays open for another choice.
                if (problem != null)
                {
                    XtraMessageBox.Show(problem, "Change Supplier", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Change Supplier Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Puts a caption label at Top and an 80-pixel-high grid 18 pixels below it. With tops 96,
        /// 196, 296 and 396, each grid ends at Top plus 98 (for example 194), just above the next
        /// caption.
        /// </summary>
        private static GridControl NewGrid(string Caption, Control Parent, int Top)
        {
            LabelControl l = new LabelControl();
            l.Text = Caption;
            l.Location = new Point(10, Top);
            Parent.Controls.Add(l);
            GridControl g = new GridControl();
            g.Location = new Point(10, Top + 18);
            g.Size = new Size(560, 80);
            Parent.Controls.Add(g);
            return g;
        }

        /// <summary>
        /// The Load handler is attached here, so the lists are filled when the form is first shown
        /// rather than at construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDocument = new LabelControl();
            this.lblDocument.Location = new Point(10, 10);
            this.Controls.Add(this.lblDocument);
            LabelControl lblTo = new LabelControl();
            lblTo.Text = "Move to supplier";
            lblTo.Location = new Point(10, 40);
            this.Controls.Add(lblTo);
            this.leSupplier = new LookUpEdit();
            this.leSupplier.Location = new Point(130, 37);
            this.leSupplier.Width = 300;
            this.leSupplier.Properties.DisplayMember = "Name";
            this.leSupplier.Properties.ValueMember = "SupplierNumber";
            this.leSupplier.Properties.Columns.Add(new LookUpColumnInfo("SupplierNumber", "Number"));
            this.leSupplier.Properties.Columns.Add(new LookUpColumnInfo("Name", "Name"));
            this.Controls.Add(this.leSupplier);
            this.chkUpdateInvSupplier = new CheckEdit();
            this.chkUpdateInvSupplier.Text = "Make it the supplier of the items";
            this.chkUpdateInvSupplier.Location = new Point(10, 66);
            this.chkUpdateInvSupplier.Width = 260;
            this.Controls.Add(this.chkUpdateInvSupplier);
            this.chkMovePayments = new CheckEdit();
            this.chkMovePayments.Text = "Move the payments too";
            this.chkMovePayments.Location = new Point(280, 66);
            this.chkMovePayments.Width = 200;
            this.Controls.Add(this.chkMovePayments);
            this.gcGRV = NewGrid("GRVs", this, 96);
            this.gcCons = NewGrid("Consignment invoices", this, 196);
            this.gcPO = NewGrid("Orders", this, 296);
            this.gcPMT = NewGrid("Payments", this, 396);
            this.btnChange = new SimpleButton();
            this.btnChange.Text = "Change Supplier";
            this.btnChange.Width = 120;
            this.btnChange.Location = new Point(10, 500);
            this.btnChange.Click += new EventHandler(this.btnChange_Click);
            this.Controls.Add(this.btnChange);
            this.btnClose = new SimpleButton();
            this.btnClose.Text = "Close";
            this.btnClose.Location = new Point(140, 500);
            this.btnClose.Click += (s, e) => this.Close();
            this.Controls.Add(this.btnClose);
            this.ClientSize = new Size(580, 540);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmChangeSupplierDoc";
            this.Text = "Change Supplier of Document";
            this.Load += new EventHandler(this.frmChangeSupplierDoc_Load);
        }
    }
}
