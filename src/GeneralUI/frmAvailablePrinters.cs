/*
 * Fills a list with the printer names from PrinterSettings.InstalledPrinters when the form loads
 * and preselects the first. Select and a double-click both go through Choose, which records the
 * name, sets Selected and closes. Cancel closes with Selected false. If the form is closed any
 * other way, Selected keeps its value.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MiraLin.GeneralUI
{
    /// <summary>
    /// Lists the printers installed on this PC; Selected and SelectedPrinter tell the caller which
    /// one was picked (Select or a double-click), or that the list was closed without a choice.
    /// </summary>
    public class frmAvailablePrinters : XtraForm
    {
        public bool Selected;
        public string SelectedPrinter = "";

        private ListBoxControl lstPrinters;
        private PanelControl pnlButtons;
        private SimpleButton btnSelect;
        private SimpleButton btnCancel;

        public frmAvailablePrinters()
        {
            InitializeComponent();
        }

        private void frmAvailablePrinters_Load(object sender, EventArgs e)
        {
            lstPrinters.Items.Clear();
            try
            {
                foreach (string printer in PrinterSettings.InstalledPrinters)
                {
                    lstPrinters.Items.Add(printer);
                }
            }
            catch (Exception ex)
            {
                // A failure while listing is reported, and the form stays open with whatever names
                // were added. With none, Select is disabled.
                XtraMessageBox.Show("The printers could not be listed: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            btnSelect.Enabled = lstPrinters.Items.Count > 0;
            if (lstPrinters.Items.Count > 0)
            {
                lstPrinters.SelectedIndex = 0;
            }
        }

        private void Choose()
        {
            // Guards an empty list, where a double-click has no item to take.
            if (lstPrinters.SelectedItem == null)
            {
                return;
            }
            SelectedPrinter = lstPrinters.SelectedItem.ToString();
            Selected = true;
            Close();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            Choose();
        }

        private void lstPrinters_DoubleClick(object sender, EventArgs e)
        {
            Choose();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Selected = false;
            Close();
        }

        private void InitializeComponent()
        {
            this.lstPrinters = new ListBoxControl();
            this.pnlButtons = new PanelControl();
            this.btnSelect = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // lstPrinters
            this.lstPrinters.Dock = DockStyle.Fill;
            this.lstPrinters.Name = "lstPrinters";
            this.lstPrinters.TabIndex = 0;
            this.lstPrinters.DoubleClick += new EventHandler(this.lstPrinters_DoubleClick);
            // pnlButtons
            this.pnlButtons.Controls.Add(this.btnSelect);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(360, 40);
            // btnSelect
            this.btnSelect.Location = new System.Drawing.Point(184, 8);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(80, 24);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Select";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // btnCancel
            this.btnCancel.Location = new System.Drawing.Point(270, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // frmAvailablePrinters
            this.ClientSize = new System.Drawing.Size(360, 300);
            this.Controls.Add(this.lstPrinters);
            this.Controls.Add(this.pnlButtons);
            this.Name = "frmAvailablePrinters";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Available Printers";
            this.Load += new EventHandler(this.frmAvailablePrinters_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
