using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MiraLin.UserControls
{
    /// <summary>
    /// The body of the "Enter a reason for cancellation" dialog of the finance and lay-by tabs: a memo bound to the
    /// PFCancel it is given, so the caller reads the typed reason from that same object after OK.
    /// </summary>
    public class ctrlGetPFCancelReason : XtraUserControl
    {
        private LabelControl lblReason;
        private MemoEdit meReason;
        private BindingSource bsCancel;

        public ctrlGetPFCancelReason(PFCancel cancel)
        {
            InitializeComponent();
            bsCancel.DataSource = cancel;
            meReason.DataBindings.Add(new Binding("EditValue", bsCancel, "CancelReason", true, DataSourceUpdateMode.OnPropertyChanged));
            meReason.EditValueChanged += (s, e) => cancel.CancelReason = meReason.Text;
        }

        private void InitializeComponent()
        {
            this.lblReason = new LabelControl();
            this.meReason = new MemoEdit();
            this.bsCancel = new BindingSource();
            this.lblReason.Dock = DockStyle.Top;
            this.lblReason.Text = "Reason:";
            this.lblReason.Name = "lblReason";
            this.meReason.Dock = DockStyle.Fill;
            this.meReason.Name = "meReason";
            this.meReason.Properties.MaxLength = 250;
            this.Controls.Add(this.meReason);
            this.Controls.Add(this.lblReason);
            this.Name = "ctrlGetPFCancelReason";
            this.Size = new System.Drawing.Size(360, 120);
        }
    }
}
