/*
 * Capture (or view) a supplier's own invoice, for non-stock suppliers: the supplier's invoice
 * number and date, the GRV it belongs to (if any), a reference and the lines (description,
 * quantity, unit cost). Saving stores the header and lines against the supplier and GRV, books
 * the invoice on the creditors' book (AccountsPayable) so supplier payments can pay it, and posts
 * it to the supplier's ledger ("Non Stock Invoice", the journal the statement reopens here), the
 * supplier's period balance and its ageing, all for the same inclusive amount.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;

namespace MiraLin.SupplierDocuments
{
    /// <summary>
    /// Edits a new invoice or shows a stored one, depending on IsNew, which is set before the form
    /// is shown. Load reads the supplier and, in view mode, the header and lines. CalcTotals
    /// recomputes the displayed totals from Lines whenever the rate or a cell changes. btnSave
    /// builds a fresh header and leaves all checking, totals and posting to the static SaveInvoice.
    /// </summary>
    public class frmCaptureSupplierInvoice : XtraForm
    {
        /// <summary>
        /// To view a stored invoice, set IsNew to false together with SupplierNumber and
        /// SupplierInvoiceNumber; after a save, the latter holds the trimmed number that was
        /// stored.
        /// </summary>
        public bool IsNew = true;
        public string SupplierNumber = "";
        public string SupplierInvoiceNumber = "";

        /// <summary>
        /// The ledger description of a captured invoice; ctrlSupplierStatement opens this screen
        /// for it.
        /// </summary>
        public const string JournalDescription = "Non Stock Invoice";

        /// <summary>
        /// Bound to the grid, whose new-item row appends lines here; view mode fills it from the
        /// database.
        /// </summary>
        private BindingList<SupplierInvoiceLine> Lines = new BindingList<SupplierInvoiceLine>();
        /// <summary>
        /// Null when SupplierNumber matches no supplier; the caption then shows only the number and
        /// the VAT rate is 0.
        /// </summary>
        private Supplier ThisSupplier;

        private TextEdit txtSupplier;
        private TextEdit txtInvoiceNumber;
        private DateEdit deInvoiceDate;
        private TextEdit txtGRVNumber;
        private TextEdit txtReference;
        private TextEdit txtVATRate;
        private TextEdit txtExclusive;
        private TextEdit txtVAT;
        private TextEdit txtInclusive;
        private GridControl gcLines;
        private GridView gvLines;
        private SimpleButton btnSave;
        private SimpleButton btnClose;

        public frmCaptureSupplierInvoice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The VAT rate of a vatable supplier: the largest rate of the tax types (0 when the
        /// supplier is not vatable).
        /// </summary>
        public static double SupplierVATRate(Supplier Supp)
        {
            if (Supp == null || !Supp.Vatable)
            {
                return 0;
            }
            // A null or empty cached list falls back to a TaxType read for this call only, which
            // is not put back in the cache. With rates 0 and 15, the supplier gets 15.
            List<TaxType> types = melvinix.PubClass.MyTaxTypes;
            if (types == null || types.Count == 0)
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    types = db.GetTable<TaxType>().ToList();
                }
            }
            return types.Count == 0 ? 0 : types.Max(x => x.Percentage);
        }

        /// <summary>
        /// Checks and stores a captured invoice. Returns null when saved, else what is wrong
        /// (nothing is written then). The header's Exclusive, VAT and Inclusive are taken from the
        /// lines and the rate.
        /// </summary>
        public static string SaveInvoice(SupplierInvoiceHeader Header, List<SupplierInvoiceLine> InvLines, double VATRate, DateTime InvoiceDate)
        {
            if (string.IsNullOrWhiteSpace(Header.SupplierNumber))
            {
                return "No supplier selected.";
            }
            if (string.IsNullOrWhiteSpace(Header.SupplierInvoiceNumber))
            {
                return "Please enter the supplier's invoice number.";
            }
            // Rows with no description and a zero or null quantity are dropped as empty, such as a
            // grid row with only a code; a row with a description but no quantity is kept and
            // fails the next check.
            List<SupplierInvoiceLine> lines = InvLines.Where(x => !string.IsNullOrWhiteSpace(x.Description) || (x.Quantity ?? 0) != 0).ToList();
            if (lines.Count == 0)
            {
                return "Please enter at least one invoice line.";
            }
            if (lines.Any(x => (x.Quantity ?? 0) <= 0 || (x.UnitCost ?? 0) < 0))
            {
                return "Each line needs a quantity above 0 and a unit cost of 0 or more.";
            }
            // Trimmed before the lookups, so " INV1" is checked and stored as "INV1"; the caller's
            // header object carries the trimmed values afterwards.
            Header.SupplierNumber = Header.SupplierNumber.Trim();
            Header.SupplierInvoiceNumber = Header.SupplierInvoiceNumber.Trim();
            Header.GRVNumber = (Header.GRVNumber ?? "").Trim();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Supplier supp = db.Suppliers.Where(x => x.SupplierNumber == Header.SupplierNumber).FirstOrDefault();
                if (supp == null)
                {
                    return "Supplier " + Header.SupplierNumber + " does not exist.";
                }
                // An invoice number may be captured once per supplier; another supplier may use
                // the same number.
                if (db.SupplierInvoiceHeaders.Any(x => x.SupplierNumber == Header.SupplierNumber && x.SupplierInvoiceNumber == Header.SupplierInvoiceNumber))
                {
                    return "Invoice " + Header.SupplierInvoiceNumber + " of this supplier is already captured.";
                }
                // The GRV is optional, but a given GRV must belong to this supplier.
                if (Header.GRVNumber.Length > 0 && !db.GRVHeaders.Any(x => x.GRVNumber == Header.GRVNumber && x.SupplierNumber == Header.SupplierNumber))
                {
                    return "GRV " + Header.GRVNumber + " is not a GRV of this supplier.";
                }

                foreach (SupplierInvoiceLine l in lines)
                {
                    // Each line is rounded to cents before summing, as in CalcTotals, so the
                    // screen matches what is stored for the same rate. E.g. 3 x 12.50 = 37.50 plus
                    // 12.25 gives exclusive 49.75; at 15% the VAT of 7.4625 is stored as 7.46 and
                    // the inclusive as 57.21.
                    l.LineTotal = Math.Round((l.Quantity ?? 0) * (l.UnitCost ?? 0), 2);
                    l.SupplierInvoiceNumber = Header.SupplierInvoiceNumber;
                    l.SupplierNumber = Header.SupplierNumber;
                    l.PartNumber = l.PartNumber ?? "";
                }
                double exclusive = Math.Round(lines.Sum(x => x.LineTotal ?? 0), 2);
                double vat = Math.Round(exclusive * VATRate / 100, 2);
                double inclusive = Math.Round(exclusive + vat, 2);
                Header.Exclusive = exclusive;
                Header.VAT = vat;
                Header.Inclusive = inclusive;
                // Stored as yyyy-MM-dd text; Load reads it back with DateTime.TryParse.
                Header.InvoiceDate = InvoiceDate.ToString("yyyy-MM-dd");
                Header.ByUser = melvinix.PubClass.PUserName;
                Header.Closed = false;
                Header.Paid = false;

                // Header and lines are committed before the postings below run, so an exception
                // there reaches the caller after the invoice is already stored.
                db.SupplierInvoiceHeaders.InsertOnSubmit(Header);
                db.SupplierInvoiceLines.InsertAllOnSubmit(lines);
                db.SubmitChanges();

                // Terms are day counts from the invoice date, with null counting as 0: with
                // PaymentTerms 30, the invoice falls due 30 days after its date.
                DateTime due = InvoiceDate.Date.AddDays(supp.PaymentTerms ?? 0);
                DateTime discountDue = InvoiceDate.Date.AddDays(supp.SettlementTerms ?? 0);
                // Without a GRV, the invoice number is used as the reference for the postings.
                string grv = Header.GRVNumber.Length > 0 ? Header.GRVNumber : Header.SupplierInvoiceNumber;
                FinancialDLLinq.InsertAccPayable(Header.SupplierNumber, "", InvoiceDate, grv, InvoiceDate, Header.SupplierInvoiceNumber, InvoiceDate,
                    exclusive, vat, inclusive, due, discountDue, InvoiceDate, "", false, false, false, 0, (decimal)inclusive, false, 0, 0,
                    supp.IsInternational, 0, 1, 0, 0, false);
                // The ledger and the period balance take the inclusive amount negated, while the
                // ageing gets it positive with "+".
                FinancialDLLinq.InsertSupplierJournal(Header.SupplierNumber, JournalDescription, Header.SupplierInvoiceNumber, -inclusive, grv, InvoiceDate,
                    false, "Supplier Invoice", JournalDescription, 0, melvinix.PubClass.PUserName, false);
                FinancialDLLinq.UpdateSupplierBalancePurchases(Header.SupplierNumber, -inclusive, InvoiceDate);
                FinancialDLLinq.UpdateSupplierAgeing(Header.SupplierNumber, inclusive, "+", InvoiceDate);
            }
            // Null is the only success result; every check above returns text before anything is
            // written.
            return null;
        }

        private void frmCaptureSupplierInvoice_Load(object sender, EventArgs e)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                ThisSupplier = db.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).FirstOrDefault();
                txtSupplier.Text = ThisSupplier == null ? SupplierNumber : SupplierNumber + " - " + ThisSupplier.SupplierName;
                // A new invoice starts at today with the supplier's VAT rate; the user may change
                // the rate, which recomputes the totals.
                if (IsNew)
                {
                    deInvoiceDate.DateTime = DateTime.Now.Date;
                    txtVATRate.Text = SupplierVATRate(ThisSupplier).ToString("N2");
                    this.Text = "Capture Supplier Invoice";
                }
                else
                {
                    // If the invoice is not found, the fields stay blank but the screen is still
                    // locked below.
                    SupplierInvoiceHeader h = db.SupplierInvoiceHeaders.Where(x => x.SupplierNumber == SupplierNumber && x.SupplierInvoiceNumber == SupplierInvoiceNumber).FirstOrDefault();
                    if (h != null)
                    {
                        txtInvoiceNumber.Text = h.SupplierInvoiceNumber;
                        DateTime d;
                        if (DateTime.TryParse(h.InvoiceDate, out d))
                        {
                            deInvoiceDate.DateTime = d;
                        }
                        txtGRVNumber.Text = h.GRVNumber;
                        txtReference.Text = h.Reference;
                        double excl = h.Exclusive ?? 0;
                        // The rate is worked back from the stored amounts, e.g. VAT 15 on 100
                        // exclusive gives 15.00; a zero exclusive gives 0 instead of dividing by
                        // zero.
                        txtVATRate.Text = (excl == 0 ? 0 : Math.Round((h.VAT ?? 0) / excl * 100, 2)).ToString("N2");
                        foreach (SupplierInvoiceLine l in db.SupplierInvoiceLines.Where(x => x.SupplierNumber == SupplierNumber && x.SupplierInvoiceNumber == SupplierInvoiceNumber).ToList())
                        {
                            Lines.Add(l);
                        }
                    }
                    this.Text = "Supplier Invoice " + SupplierInvoiceNumber;
                    // View mode locks the header editors and the grid and hides Save, leaving
                    // Close.
                    foreach (Control c in new Control[] { txtInvoiceNumber, deInvoiceDate, txtGRVNumber, txtReference, txtVATRate })
                    {
                        ((BaseEdit)c).Properties.ReadOnly = true;
                    }
                    gvLines.OptionsBehavior.Editable = false;
                    btnSave.Visible = false;
                }
            }
            // Runs in both modes, so a stored invoice shows totals recomputed from its lines at
            // the derived rate.
            CalcTotals();
        }

        private double VATRate()
        {
            double rate;
            // Unparseable text counts as 0%.
            return double.TryParse(txtVATRate.Text, out rate) ? rate : 0;
        }

        private void CalcTotals()
        {
            // LineTotal on the rows is not updated here; SaveInvoice sets it.
            double exclusive = Math.Round(Lines.Sum(x => Math.Round((x.Quantity ?? 0) * (x.UnitCost ?? 0), 2)), 2);
            double vat = Math.Round(exclusive * VATRate() / 100, 2);
            txtExclusive.Text = exclusive.ToString("N2");
            txtVAT.Text = vat.ToString("N2");
            txtInclusive.Text = (exclusive + vat).ToString("N2");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited into Lines, so the last typed value is saved.
            this.Validate();
            gvLines.CloseEditor();
            gvLines.UpdateCurrentRow();
            // A new header on each click; only Reference is trimmed here, and SaveInvoice trims
            // the rest.
            SupplierInvoiceHeader h = new SupplierInvoiceHeader
            {
                SupplierNumber = SupplierNumber,
                SupplierInvoiceNumber = txtInvoiceNumber.Text,
                GRVNumber = txtGRVNumber.Text,
                Reference = txtReference.Text.Trim()
            };
            try
            {
                // ToList copies the list but not the line objects, which SaveInvoice updates in
                // place.
                string problem = SaveInvoice(h, Lines.ToList(), VATRate(), deInvoiceDate.DateTime.Date);
                if (problem != null)
                {
                    XtraMessageBox.Show(problem, "Supplier Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                SupplierInvoiceNumber = h.SupplierInvoiceNumber;
                XtraMessageBox.Show("Supplier invoice " + h.SupplierInvoiceNumber + " saved: " + (h.Inclusive ?? 0).ToString("N2") + ".", "Supplier Invoice", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Database and posting errors end here, leaving the form open.
                XtraMessageBox.Show(ex.Message, "Supplier Invoice Save Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private static GridColumn NewColumn(string FieldName, string Caption, int Index, bool Editable)
        {
            GridColumn col = new GridColumn();
            col.FieldName = FieldName;
            col.Caption = Caption;
            col.Visible = true;
            col.VisibleIndex = Index;
            col.OptionsColumn.AllowEdit = Editable;
            return col;
        }

        /// <summary>
        /// Lays captions and editors in two columns 330 px apart and rows 28 px apart; Column 1,
        /// Row 2 puts the label at (340, 68) and the editor at (460, 66).
        /// </summary>
        private static void Place(Control Parent, string Caption, Control Editor, int Column, int Row)
        {
            LabelControl l = new LabelControl();
            l.Text = Caption;
            l.Location = new Point(10 + Column * 330, 12 + Row * 28);
            Parent.Controls.Add(l);
            Editor.Location = new Point(130 + Column * 330, 10 + Row * 28);
            Editor.Width = 180;
            Parent.Controls.Add(Editor);
        }

        /// <summary>
        /// The fill-docked grid is added before the two panels, so the panels dock first and the
        /// grid takes the space left between them.
        /// </summary>
        private void InitializeComponent()
        {
            PanelControl pnlTop = new PanelControl();
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 100;
            this.txtSupplier = new TextEdit();
            this.txtSupplier.Properties.ReadOnly = true;
            this.txtInvoiceNumber = new TextEdit();
            this.deInvoiceDate = new DateEdit();
            this.txtGRVNumber = new TextEdit();
            this.txtReference = new TextEdit();
            this.txtVATRate = new TextEdit();
            this.txtVATRate.EditValueChanged += (s, e) => CalcTotals();
            Place(pnlTop, "Supplier", this.txtSupplier, 0, 0);
            Place(pnlTop, "Invoice Number", this.txtInvoiceNumber, 1, 0);
            Place(pnlTop, "Invoice Date", this.deInvoiceDate, 0, 1);
            Place(pnlTop, "GRV Number", this.txtGRVNumber, 1, 1);
            Place(pnlTop, "Reference", this.txtReference, 0, 2);
            Place(pnlTop, "VAT %", this.txtVATRate, 1, 2);

            this.gvLines = new GridView();
            this.gvLines.Columns.AddRange(new GridColumn[] { NewColumn("PartNumber", "Code", 0, true), NewColumn("Description", "Description", 1, true),
                NewColumn("Quantity", "Qty", 2, true), NewColumn("UnitCost", "Unit Cost", 3, true), NewColumn("LineTotal", "Total", 4, false) });
            this.gvLines.OptionsView.ShowGroupPanel = false;
            this.gvLines.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gvLines.CellValueChanged += (s, e) => CalcTotals();
            this.gcLines = new GridControl();
            this.gvLines.GridControl = this.gcLines;
            this.gcLines.MainView = this.gvLines;
            this.gcLines.DataSource = this.Lines;
            this.gcLines.Dock = DockStyle.Fill;

            PanelControl pnlBottom = new PanelControl();
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Height = 72;
            this.txtExclusive = new TextEdit();
            this.txtExclusive.Properties.ReadOnly = true;
            this.txtVAT = new TextEdit();
            this.txtVAT.Properties.ReadOnly = true;
            this.txtInclusive = new TextEdit();
            this.txtInclusive.Properties.ReadOnly = true;
            Place(pnlBottom, "Exclusive", this.txtExclusive, 0, 0);
            Place(pnlBottom, "VAT", this.txtVAT, 1, 0);
            Place(pnlBottom, "Inclusive", this.txtInclusive, 1, 1);
            this.btnSave = new SimpleButton();
            this.btnSave.Text = "Save";
            this.btnSave.Location = new Point(10, 38);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose = new SimpleButton();
            this.btnClose.Text = "Close";
            this.btnClose.Location = new Point(100, 38);
            this.btnClose.Click += (s, e) => this.Close();
            pnlBottom.Controls.Add(this.btnSave);
            pnlBottom.Controls.Add(this.btnClose);

            this.Controls.Add(this.gcLines);
            this.Controls.Add(pnlBottom);
            this.Controls.Add(pnlTop);
            this.ClientSize = new Size(700, 480);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmCaptureSupplierInvoice";
            this.Text = "Supplier Invoice";
            this.Load += new EventHandler(this.frmCaptureSupplierInvoice_Load);
        }
    }
}
