/*
 * Recurring invoice set-up (right-hand panel of frmRecurringInvoiceConfig). Pick a customer and
 * one of the customer's closed invoices as the template, choose the period, and see the date the
 * next invoice falls due. Create Invoice opens a new invoice (InvoiceType.RecurringInvoice) with
 * the template's customer, amounts and lines; the host's close handler is wired on btnClose.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using MiraLin.Classes;

namespace MiraLin.UserControls.Other
{
    public partial class ctrlRecurringInvoiceSetup : XtraUserControl
    {
        public SimpleButton btnClose;
        private SimpleButton btnFind;
        private SimpleButton btnCreateInvoice;
        private TextEdit txtCustomerNumber;
        private ComboBoxEdit cmbPeriod;
        private ComboBoxEdit cmbMode;
        private LabelControl lblCustomer;
        private LabelControl lblPeriod;
        private LabelControl lblMode;
        private LabelControl lblNextDate;
        private DevExpress.XtraGrid.GridControl grdInvoices;
        private DevExpress.XtraGrid.Views.Grid.GridView grvInvoices;
        private PanelControl pnlTop;

        /// <summary>
        /// The combo items are the enum values themselves, so EditValue holds a PeriodType, which
        /// ShowNextDate tests for before casting.
        /// </summary>
        public ctrlRecurringInvoiceSetup()
        {
            InitializeComponent();
            foreach (var p in Enum.GetValues(typeof(clsRecurringInvoices.PeriodType)))
                cmbPeriod.Properties.Items.Add(p);
            foreach (var m in Enum.GetValues(typeof(clsRecurringInvoices.ProcessMode)))
                cmbMode.Properties.Items.Add(m);
            cmbPeriod.EditValue = clsRecurringInvoices.PeriodType.Monthly;
            cmbMode.EditValue = clsRecurringInvoices.ProcessMode.Manual;
        }

        /// <summary>
        /// One row of the template grid; a null Inclusive arrives here as 0.
        /// </summary>
        public class TemplateInvoice
        {
            public string InvoiceNumber { get; set; }
            public DateTime? InvoiceDate { get; set; }
            public string CustomerName { get; set; }
            public decimal Inclusive { get; set; }
        }

        /// <summary>The date the next invoice falls due after one dated <paramref name="last"/>.</summary>
        public static DateTime NextDate(DateTime last, clsRecurringInvoices.PeriodType period)
        {
            // The time of day is dropped by .Date in every case. Fixed and plain periods give the
            // same date here. A period not listed returns the same day.
            switch (period)
            {
                case clsRecurringInvoices.PeriodType.Weekly:
                case clsRecurringInvoices.PeriodType.Weekly_Fixed:
                    return last.Date.AddDays(7);
                case clsRecurringInvoices.PeriodType.Monthly:
                case clsRecurringInvoices.PeriodType.Monthly_Fixed:
                    // AddMonths clamps to the month's length, so the 31st followed by a 30-day
                    // month gives the 30th.
                    return last.Date.AddMonths(1);
                case clsRecurringInvoices.PeriodType.Month_End:
                    var nextMonth = last.Date.AddMonths(1);
                    // Any day moves to the last day of the next month; for example, the 15th of a
                    // month gives that next month's final day.
                    return new DateTime(nextMonth.Year, nextMonth.Month, DateTime.DaysInMonth(nextMonth.Year, nextMonth.Month));
                case clsRecurringInvoices.PeriodType.Yearly:
                case clsRecurringInvoices.PeriodType.Yearly_Fixed:
                    return last.Date.AddYears(1);
                default:
                    return last.Date;
            }
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            string CustomerNumber = txtCustomerNumber.Text.Trim();
            // A blank number stops with a message and leaves the grid as it was.
            if (CustomerNumber == string.Empty)
            {
                XtraMessageBox.Show("Please enter a customer number.", "Recurring Invoices", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Only closed invoices of this exact customer number are listed; a null Cancelled
                // counts as not cancelled. ToList runs the query before the context is disposed.
                grdInvoices.DataSource = db.InvoiceHeaders
                    .Where(x => x.CustomerNumber == CustomerNumber && x.TransactionClosed && (x.Cancelled == null || x.Cancelled == false))
                    .OrderByDescending(x => x.InvoiceDate)
                    .Select(x => new TemplateInvoice { InvoiceNumber = x.InvoiceNumber, InvoiceDate = x.InvoiceDate, CustomerName = x.CustomerName, Inclusive = x.Inclusive ?? 0 })
                    .ToList();
            }
            // The focused row may change with new data, so the due date is worked out again.
            ShowNextDate();
        }

        private TemplateInvoice Selected()
        {
            // Null when the grid is empty or no row is focused.
            return grvInvoices.GetFocusedRow() as TemplateInvoice;
        }

        private void ShowNextDate()
        {
            var t = Selected();
            // The label is cleared rather than showing a stale date.
            if (t == null || t.InvoiceDate == null || !(cmbPeriod.EditValue is clsRecurringInvoices.PeriodType))
            {
                lblNextDate.Text = string.Empty;
                return;
            }
            lblNextDate.Text = "Next invoice due: " + NextDate(t.InvoiceDate.Value, (clsRecurringInvoices.PeriodType)cmbPeriod.EditValue).ToString("yyyy-MM-dd");
        }

        private void Selection_Changed(object sender, EventArgs e)
        {
            ShowNextDate();
        }

        private void btnCreateInvoice_Click(object sender, EventArgs e)
        {
            var t = Selected();
            if (t == null)
            {
                XtraMessageBox.Show("Please select the invoice to repeat.", "Recurring Invoices", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                // The customer number comes from the text box, and the invoice number from the
                // focused template row. The form is shown without a modal wait.
                RecurringInvoiceForm.Create(txtCustomerNumber.Text.Trim(), t.InvoiceNumber).Show();
            }
            catch (InvalidOperationException ex)
            {
                // Only the missing-factory error from Create is caught here; other exceptions pass
                // on.
                XtraMessageBox.Show(ex.Message, "Recurring Invoices", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// A focused-row change and a period change both call ShowNextDate. The grid is added
        /// before pnlTop, so the panel docks at the top first and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTop = new PanelControl();
            this.lblCustomer = new LabelControl();
            this.txtCustomerNumber = new TextEdit();
            this.btnFind = new SimpleButton();
            this.lblPeriod = new LabelControl();
            this.cmbPeriod = new ComboBoxEdit();
            this.lblMode = new LabelControl();
            this.cmbMode = new ComboBoxEdit();
            this.lblNextDate = new LabelControl();
            this.btnCreateInvoice = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.grdInvoices = new DevExpress.XtraGrid.GridControl();
            this.grvInvoices = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            this.lblCustomer.Location = new System.Drawing.Point(10, 14);
            this.lblCustomer.Text = "Customer";
            this.txtCustomerNumber.Location = new System.Drawing.Point(80, 11);
            this.txtCustomerNumber.Name = "txtCustomerNumber";
            this.txtCustomerNumber.Size = new System.Drawing.Size(140, 22);
            this.btnFind.Location = new System.Drawing.Point(226, 8);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(87, 28);
            this.btnFind.Text = "Find";
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            this.lblPeriod.Location = new System.Drawing.Point(10, 48);
            this.lblPeriod.Text = "Period";
            this.cmbPeriod.Location = new System.Drawing.Point(80, 45);
            this.cmbPeriod.Name = "cmbPeriod";
            this.cmbPeriod.Size = new System.Drawing.Size(140, 22);
            this.cmbPeriod.EditValueChanged += new EventHandler(this.Selection_Changed);
            this.lblMode.Location = new System.Drawing.Point(232, 48);
            this.lblMode.Text = "Processing";
            this.cmbMode.Location = new System.Drawing.Point(310, 45);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(120, 22);
            this.lblNextDate.Location = new System.Drawing.Point(440, 48);
            this.lblNextDate.Name = "lblNextDate";
            this.btnCreateInvoice.Location = new System.Drawing.Point(80, 76);
            this.btnCreateInvoice.Name = "btnCreateInvoice";
            this.btnCreateInvoice.Size = new System.Drawing.Size(120, 28);
            this.btnCreateInvoice.Text = "Create Invoice";
            this.btnCreateInvoice.Click += new EventHandler(this.btnCreateInvoice_Click);
            this.btnClose.Location = new System.Drawing.Point(206, 76);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 28);
            this.btnClose.Text = "Close";
            this.pnlTop.Controls.Add(this.lblCustomer);
            this.pnlTop.Controls.Add(this.txtCustomerNumber);
            this.pnlTop.Controls.Add(this.btnFind);
            this.pnlTop.Controls.Add(this.lblPeriod);
            this.pnlTop.Controls.Add(this.cmbPeriod);
            this.pnlTop.Controls.Add(this.lblMode);
            this.pnlTop.Controls.Add(this.cmbMode);
            this.pnlTop.Controls.Add(this.lblNextDate);
            this.pnlTop.Controls.Add(this.btnCreateInvoice);
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1004, 112);
            this.grdInvoices.Dock = DockStyle.Fill;
            this.grdInvoices.MainView = this.grvInvoices;
            this.grdInvoices.Name = "grdInvoices";
            this.grvInvoices.GridControl = this.grdInvoices;
            this.grvInvoices.Name = "grvInvoices";
            this.grvInvoices.OptionsBehavior.Editable = false;
            this.grvInvoices.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler((s, e) => ShowNextDate());
            this.Controls.Add(this.grdInvoices);
            this.Controls.Add(this.pnlTop);
            this.Name = "ctrlRecurringInvoiceSetup";
            this.Size = new System.Drawing.Size(1004, 619);
            this.ResumeLayout(false);
        }
    }
}

namespace MiraLin
{
    /// <summary>
    /// Opens a new invoice that repeats an earlier one of the customer. The invoice screen's own
    /// part sets the factory, so the set-up panel builds without the invoice screen.
    /// </summary>
    public static partial class RecurringInvoiceForm
    {
        /// <summary>
        /// Null until SetFactory is called from another part of this partial class.
        /// </summary>
        private static Func<string, string, Form> factory;

        /// <summary>
        /// Replaces any earlier factory and always returns true.
        /// </summary>
        private static bool SetFactory(Func<string, string, Form> create)
        {
            factory = create;
            return true;
        }

        public static Form Create(string customerNumber, string recurringInvoiceNumber)
        {
            // Without a factory no form can be built, so this throws; the set-up panel catches
            // that and shows the message.
            if (factory == null)
            {
                throw new InvalidOperationException("The Recurring Invoice screen is not available.");
            }
            // The form is returned unshown, so the caller decides how to show it.
            return factory(customerNumber, recurringInvoiceNumber);
        }
    }
}
