/*
 * Shows one kind of a customer's documents in a read-only grid. The kind is fixed when the control
 * is built. Each LoadHist call trims the customer number, picks the History lookup for that kind
 * and binds the returned list to the grid, replacing whatever was shown before.
 */
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;


namespace MiraLin.UserControls.History
{
    /// <summary>
    /// One history view of the customer profile (quotes, credit notes, job cards, back orders or tasks): LoadHist lists
    /// the customer's documents of that kind, newest first, read through the History lookups.
    /// </summary>
    public class ctrlCustHistDocs : XtraUserControl
    {
        public enum HistKind
        {
            Quotes,
            CreditNotes,
            JobCards,
            BackOrders,
            Tasks
        }

        private readonly HistKind Kind;
        private GridControl gdHist;
        private GridView gvHist;

        public ctrlCustHistDocs(HistKind kind)
        {
            Kind = kind;
            InitializeComponent();
        }

        public void LoadHist(string CustNumber)
        {
            // A null customer number is treated as empty, and spaces are trimmed before the
            // lookup.
            string c = (CustNumber ?? "").Trim();
            IList list;
            switch (Kind)
            {
                case HistKind.Quotes: list = MiraLin.Classes.History.GetQuoteHistList(c); break;
                case HistKind.CreditNotes: list = MiraLin.Classes.History.GetCustCreditHistList(c); break;
                case HistKind.JobCards: list = MiraLin.Classes.History.GetJobCardHistList(c); break;
                case HistKind.BackOrders: list = MiraLin.Classes.History.GetCustBOHistList(c); break;
                // The default branch serves Tasks, so every kind gets a list.
                default: list = MiraLin.Classes.History.GetCustTaskHistList(c); break;
            }
            gdHist.DataSource = list;
        }

        private void InitializeComponent()
        {
            this.gdHist = new GridControl();
            this.gvHist = new GridView();
            this.gdHist.Dock = DockStyle.Fill;
            this.gdHist.MainView = this.gvHist;
            this.gdHist.Name = "gdHist";
            this.gdHist.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvHist });
            this.gvHist.GridControl = this.gdHist;
            this.gvHist.Name = "gvHist";
            this.gvHist.OptionsBehavior.Editable = false;
            this.Controls.Add(this.gdHist);
            this.Name = "ctrlCustHistDocs";
            this.Size = new System.Drawing.Size(600, 400);
        }
    }
}
