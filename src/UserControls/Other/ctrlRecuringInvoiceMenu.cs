/*
 * The side menu of the recurring invoicing screen (frmRecurringInvoiceConfig). Its one entry,
 * Setup, is wired by the host to open the set-up panel.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MiraLin.UserControls.Other
{
    public partial class ctrlRecuringInvoiceMenu : XtraUserControl
    {
        /// <summary>
        /// Public, and no Click handler is attached in this control.
        /// </summary>
        public SimpleButton aceSetup;
        private LabelControl lblMenu;

        public ctrlRecuringInvoiceMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Controls added later dock first, so lblMenu, added last, sits above aceSetup.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMenu = new LabelControl();
            this.aceSetup = new SimpleButton();
            this.SuspendLayout();
            this.lblMenu.Dock = DockStyle.Top;
            this.lblMenu.Name = "lblMenu";
            this.lblMenu.Padding = new Padding(6);
            this.lblMenu.Text = "Recurring Invoices";
            this.aceSetup.Dock = DockStyle.Top;
            this.aceSetup.Name = "aceSetup";
            this.aceSetup.Size = new System.Drawing.Size(233, 32);
            this.aceSetup.Text = "Setup";
            this.Controls.Add(this.aceSetup);
            this.Controls.Add(this.lblMenu);
            this.Name = "ctrlRecuringInvoiceMenu";
            this.Size = new System.Drawing.Size(233, 400);
            this.ResumeLayout(false);
        }
    }
}
