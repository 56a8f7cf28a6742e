/*
 * Base of the list halves of the maintenance screens (ctrlCustomerList, ctrlSupplierList,
 * ctrlInventoryList, ctrlSupplierLisPayments): a search panel (txtSearch over the option radio
 * group rgOptions), the list lstRows showing ListRow.Display with ListRow.Number as its value, and
 * a button panel the list fills with its own buttons. It tidies the rows read, matches the search
 * text, rebinds the list keeping a picked row selected (IsFiltering is true meanwhile, so the host
 * can skip the selection changes that causes) and tells the list which row the user picked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace MiraLin
{
    public abstract class ctrlMaintainList : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// One row of the list: its number (the list's value), its name and what the list shows.
        /// </summary>
        public class ListRow
        {
            public string Number { get; set; }
            public string Name { get; set; }
            public string Display { get; set; }
        }

        public bool IsFiltering;
        private bool selectRequired;
        // The list's noun and caption for the load error ("customer", "Customers").
        private readonly string Noun;
        private readonly string Caption;

        protected IContainer components = null;
        protected PanelControl pnlSearch;
        protected PanelControl pnlButtons;
        public TextEdit txtSearch;
        public RadioGroup rgOptions;
        protected ListBoxControl lstRows;
        protected SimpleButton SelectButton;

        protected ctrlMaintainList(string Noun, string Caption, string ListName, int ListWidth, string OptionsName, DockStyle OptionsDock, int OptionsWidth, params string[] Options)
        {
            this.Noun = Noun;
            this.Caption = Caption;
            InitializeComponent(ListName, ListWidth, OptionsName, OptionsDock, OptionsWidth, Options);
        }

        /// <summary>
        /// True when the host opened maintenance to pick a row: the Select button shows.
        /// </summary>
        public bool SelectRequired
        {
            get { return selectRequired; }
            set
            {
                selectRequired = value;
                SelectButton.Visible = value;
            }
        }

        /// <summary>
        /// Reads the rows when the list is first shown.
        /// </summary>
        protected abstract void LoadList();

        /// <summary>
        /// Shows the rows again through the current search.
        /// </summary>
        protected abstract void Refilter();

        /// <summary>
        /// The user picked the row of this number.
        /// </summary>
        protected virtual void Picked(string Number)
        {
        }

        private void ctrlMaintainList_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            LoadList();
        }

        /// <summary>
        /// Trims the number and name of the rows read and makes what the list shows: "name (number)",
        /// or "number - name" when NumberFirst.
        /// </summary>
        protected List<T> Tidy<T>(List<T> rows, bool NumberFirst = false) where T : ListRow
        {
            foreach (T row in rows)
            {
                row.Number = (row.Number ?? string.Empty).Trim();
                row.Name = (row.Name ?? string.Empty).Trim();
                row.Display = NumberFirst ? row.Number + " - " + row.Name : row.Name + " (" + row.Number + ")";
            }
            return rows;
        }

        protected void ShowLoadError(string Message)
        {
            XtraMessageBox.Show("The " + Noun + " list could not be loaded - " + Message,
                Caption,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The search text, upper case; Holds tells whether a field holds it (any case).
        /// </summary>
        protected string SearchText()
        {
            return Convert.ToString(txtSearch.EditValue).Trim().ToUpperInvariant();
        }

        protected static bool Holds(string Field, string Search)
        {
            return Search.Length == 0 || Field.ToUpperInvariant().Contains(Search);
        }

        /// <summary>
        /// Binds the rows shown and selects the row of Number when it is among them, else the first
        /// row when FirstIfMissing, else none.
        /// </summary>
        protected void ShowRows<T>(List<T> shown, string Number, bool FirstIfMissing) where T : ListRow
        {
            IsFiltering = true;
            try
            {
                lstRows.DataSource = shown;
                int index = shown.FindIndex(x => string.Equals(x.Number, (Number ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase));
                if (index < 0 && FirstIfMissing && shown.Count > 0)
                {
                    index = 0;
                }
                lstRows.SelectedIndex = index;
                if (index >= 0)
                {
                    lstRows.TopIndex = index;
                }
            }
            finally
            {
                IsFiltering = false;
            }
        }

        private void txtSearch_EditValueChanged(object sender, EventArgs e)
        {
            Refilter();
        }

        private void lstRows_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsFiltering && lstRows.SelectedValue != null)
            {
                Picked(lstRows.SelectedValue.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected static SimpleButton NewButton(string name, string text, int x, int y, int tab)
        {
            SimpleButton btn = new SimpleButton();
            btn.Location = new Point(x, y);
            btn.Name = name;
            btn.Size = new Size(125, 24);
            btn.TabIndex = tab;
            btn.Text = text;
            return btn;
        }

        private void InitializeComponent(string ListName, int ListWidth, string OptionsName, DockStyle OptionsDock, int OptionsWidth, string[] Options)
        {
            this.pnlSearch = new PanelControl();
            this.txtSearch = new TextEdit();
            this.rgOptions = new RadioGroup();
            this.lstRows = new ListBoxControl();
            this.pnlButtons = new PanelControl();
            ((ISupportInitialize)(this.pnlSearch)).BeginInit();
            this.pnlSearch.SuspendLayout();
            ((ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((ISupportInitialize)(this.rgOptions.Properties)).BeginInit();
            ((ISupportInitialize)(this.lstRows)).BeginInit();
            ((ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSearch
            // 
            this.txtSearch.Dock = DockStyle.Top;
            this.txtSearch.EditValue = "";
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.TabIndex = 0;
            this.txtSearch.EditValueChanged += new EventHandler(this.txtSearch_EditValueChanged);
            // 
            // rgOptions: one item a search option, valued 0, 1, ...
            // 
            this.rgOptions.Dock = OptionsDock;
            this.rgOptions.EditValue = 0;
            this.rgOptions.Name = OptionsName;
            this.rgOptions.Properties.Columns = Options.Length;
            this.rgOptions.Properties.Items.AddRange(Options.Select((text, i) => new RadioGroupItem(i, text)).ToArray());
            this.rgOptions.Size = new Size(OptionsWidth, 24);
            this.rgOptions.TabIndex = 1;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.rgOptions);
            this.pnlSearch.Controls.Add(this.txtSearch);
            this.pnlSearch.Dock = DockStyle.Top;
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Padding = new Padding(2);
            this.pnlSearch.Size = new Size(ListWidth, 52);
            this.pnlSearch.TabIndex = 0;
            // 
            // lstRows
            // 
            this.lstRows.DisplayMember = "Display";
            this.lstRows.Dock = DockStyle.Fill;
            this.lstRows.Name = ListName;
            this.lstRows.TabIndex = 1;
            this.lstRows.ValueMember = "Number";
            this.lstRows.SelectedIndexChanged += new EventHandler(this.lstRows_SelectedIndexChanged);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(ListWidth, 60);
            this.pnlButtons.TabIndex = 2;
            // 
            // the list (each list sets the font scaling once its own controls are in)
            // 
            this.Controls.Add(this.lstRows);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlSearch);
            this.Size = new Size(ListWidth, 577);
            this.Load += new EventHandler(this.ctrlMaintainList_Load);
            ((ISupportInitialize)(this.pnlSearch)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            ((ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((ISupportInitialize)(this.rgOptions.Properties)).EndInit();
            ((ISupportInitialize)(this.lstRows)).EndInit();
            ((ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
