/*
 * A supplier debit note (what the supplier owes back: a return, an overcharge), viewed from the
 * supplier's debit-note history, or captured new. Saving stores the note against the supplier,
 * posts it to the supplier's ledger ("Non Stock Debit Note", positive: it reduces what is owed)
 * and moves the supplier's period balance and ageing by the same inclusive amount.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MiraLin
{
    public class frmSupplierDebitNote : frmFieldsDialog
    {
        /// <summary>
        /// When true, the form captures a new note. When false, it shows the note found by
        /// SupplierNumber and SupplierDebitNoteNumber, with the fields read-only and Save hidden.
        /// </summary>
        public bool IsNew = true;
        public string SupplierNumber = "";
        public string SupplierDebitNoteNumber = "";

        public const string JournalDescription = "Non Stock Debit Note";

        private TextEdit txtSupplier;
        private TextEdit txtDebitNoteNumber;
        private DateEdit deDebitNoteDate;
        private TextEdit txtReference;
        private TextEdit txtExclusive;
        private TextEdit txtVAT;
        private TextEdit txtInclusive;
        private SimpleButton btnSave;

        public frmSupplierDebitNote() : base(130, 220)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks and stores a debit note. Returns null when saved, else what is wrong (nothing is
        /// written then).
        /// </summary>
        public static string SaveDebitNote(SupplierDebitNoteHeader Note, double Exclusive, double VAT, DateTime NoteDate)
        {
            // The checks run in order: number, amounts, supplier exists, duplicate. The first
            // failure returns its message before anything is inserted.
            if (string.IsNullOrWhiteSpace(Note.DebitNoteNumber))
            {
                return "Please enter the debit note number.";
            }
            // The exclusive amount must be positive and VAT may be zero, e.g. 100 with 0 passes,
            // while 0 with 15 fails.
            if (Exclusive <= 0 || VAT < 0)
            {
                return "The exclusive amount must be above 0 and the VAT 0 or more.";
            }
            // Trimming happens before the lookups, so " DN1 " and "DN1" count as the same note
            // number in the duplicate check.
            Note.SupplierNumber = (Note.SupplierNumber ?? "").Trim();
            Note.DebitNoteNumber = Note.DebitNoteNumber.Trim();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                if (!db.Suppliers.Any(x => x.SupplierNumber == Note.SupplierNumber))
                {
                    return "Supplier " + Note.SupplierNumber + " does not exist.";
                }
                if (db.SupplierDebitNoteHeaders.Any(x => x.SupplierNumber == Note.SupplierNumber && x.DebitNoteNumber == Note.DebitNoteNumber))
                {
                    return "Debit note " + Note.DebitNoteNumber + " of this supplier is already captured.";
                }
                // The inclusive amount is the rounded sum of the unrounded inputs. For example,
                // 100.004 + 15.004 gives 115.01, while the stored exclusive is 100.00 and the VAT
                // 15.00.
                double inclusive = Math.Round(Exclusive + VAT, 2);
                Note.Exclusive = Math.Round(Exclusive, 2);
                Note.VAT = Math.Round(VAT, 2);
                Note.Inclusive = inclusive;
                // The date is stored as "yyyy-MM-dd" text; the load parses it back with
                // DateTime.TryParse.
                Note.DebitNoteDate = NoteDate.ToString("yyyy-MM-dd");
                Note.ByUser = melvinix.PubClass.PUserName;
                db.SupplierDebitNoteHeaders.InsertOnSubmit(Note);
                // The note is committed here, before the ledger calls. If a ledger call throws,
                // the note stays stored and btnSave_Click shows the exception.
                db.SubmitChanges();

                // The journal, balance and ageing calls all get the same rounded inclusive amount
                // and note date.
                FinancialDLLinq.InsertSupplierJournal(Note.SupplierNumber, JournalDescription, Note.DebitNoteNumber, inclusive, Note.Reference ?? "", NoteDate,
                    false, "Supplier Debit Note", JournalDescription, 0, melvinix.PubClass.PUserName, false);
                FinancialDLLinq.UpdateSupplierBalancePurchases(Note.SupplierNumber, inclusive, NoteDate);
                FinancialDLLinq.UpdateSupplierAgeing(Note.SupplierNumber, inclusive, "-", NoteDate);
            }
            return null;
        }

        private void frmSupplierDebitNote_Load(object sender, EventArgs e)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The name is null when the supplier is not found, and the box then shows only the
                // number.
                string name = db.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).Select(x => x.SupplierName).FirstOrDefault();
                txtSupplier.Text = SupplierNumber + (name == null ? "" : " - " + name);
                if (IsNew)
                {
                    deDebitNoteDate.DateTime = DateTime.Now.Date;
                    this.Text = "New Supplier Debit Note";
                    return;
                }
                // When no note matches, the fields stay blank but are still made read-only and
                // Save is still hidden.
                SupplierDebitNoteHeader h = db.SupplierDebitNoteHeaders.Where(x => x.SupplierNumber == SupplierNumber && x.DebitNoteNumber == SupplierDebitNoteNumber).FirstOrDefault();
                if (h != null)
                {
                    txtDebitNoteNumber.Text = h.DebitNoteNumber;
                    DateTime d;
                    // If the stored date text cannot be parsed, the date editor keeps its current
                    // value.
                    if (DateTime.TryParse(h.DebitNoteDate, out d))
                    {
                        deDebitNoteDate.DateTime = d;
                    }
                    txtReference.Text = h.Reference;
                    txtExclusive.Text = (h.Exclusive ?? 0).ToString("N2");
                    txtVAT.Text = (h.VAT ?? 0).ToString("N2");
                    txtInclusive.Text = (h.Inclusive ?? 0).ToString("N2");
                }
                this.Text = "Supplier Debit Note " + SupplierDebitNoteNumber;
                // txtSupplier and txtInclusive are left out because InitializeComponent already
                // makes them read-only.
                foreach (BaseEdit c in new BaseEdit[] { txtDebitNoteNumber, deDebitNoteDate, txtReference, txtExclusive, txtVAT })
                {
                    c.Properties.ReadOnly = true;
                }
                btnSave.Visible = false;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The supplier and note numbers are passed untrimmed; SaveDebitNote trims them before
            // it checks anything.
            SupplierDebitNoteHeader note = new SupplierDebitNoteHeader
            {
                SupplierNumber = SupplierNumber,
                DebitNoteNumber = txtDebitNoteNumber.Text,
                Reference = txtReference.Text.Trim()
            };
            try
            {
                // .Date drops the time part, so both the stored text and the ledger calls get
                // midnight of the chosen day.
                string problem = SaveDebitNote(note, Amount(txtExclusive), Amount(txtVAT), deDebitNoteDate.DateTime.Date);
                if (problem != null)
                {
                    XtraMessageBox.Show(problem, "Debit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // After saving, the caller can read the trimmed note number that was stored.
                SupplierDebitNoteNumber = note.DebitNoteNumber;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Debit Note Save Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The Inclusive box is recalculated on every change to Exclusive or VAT. It is for display
        /// only; SaveDebitNote works out the stored inclusive amount again.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtSupplier = new TextEdit();
            this.txtSupplier.Properties.ReadOnly = true;
            this.txtDebitNoteNumber = new TextEdit();
            this.deDebitNoteDate = new DateEdit();
            this.txtReference = new TextEdit();
            this.txtExclusive = new TextEdit();
            this.txtVAT = new TextEdit();
            this.txtInclusive = new TextEdit();
            this.txtInclusive.Properties.ReadOnly = true;
            EventHandler total = (s, e) => txtInclusive.Text = (Amount(txtExclusive) + Amount(txtVAT)).ToString("N2");
            this.txtExclusive.EditValueChanged += total;
            this.txtVAT.EditValueChanged += total;
            Place("Supplier", this.txtSupplier, 0);
            Place("Debit Note No", this.txtDebitNoteNumber, 1);
            Place("Date", this.deDebitNoteDate, 2);
            Place("Reference", this.txtReference, 3);
            Place("Exclusive", this.txtExclusive, 4);
            Place("VAT", this.txtVAT, 5);
            Place("Inclusive", this.txtInclusive, 6);
            this.btnSave = AddButtons("Save", this.btnSave_Click, 210, new Size(380, 250), "frmSupplierDebitNote", "Supplier Debit Note", this.frmSupplierDebitNote_Load);
        }
    }
}
