/*
 * Asks for one date. DateFrom holds the chosen date after OK and stays default(DateTime) when
 * the user cancels, which the caller takes as "no change".
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MiraLin
{
    public partial class frmSelectDate : XtraForm
    {
        public DateTime DateFrom { get; set; }

        private LabelControl lblDate;
        private DateEdit deDate;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public frmSelectDate()
        {
            InitializeComponent();
            // Starts on today, so pressing OK without changing anything returns today's date.
            deDate.DateTime = DateTime.Today;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A cleared editor gives a null EditValue or the default date. Either one is refused
            // with a message and the form stays open.
            if (deDate.EditValue == null || deDate.DateTime == default(DateTime))
            {
                XtraMessageBox.Show("Please select a date.", "Select Date", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Keeps only the day. For example, 14:30 on a given day becomes midnight of that day.
            DateFrom = deDate.DateTime.Date;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clears any date kept from an earlier OK on this same instance, so the caller sees
            // "no change".
            DateFrom = default(DateTime);
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblDate = new LabelControl();
            this.deDate = new DateEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.lblDate.Location = new System.Drawing.Point(12, 16);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Date";
            this.deDate.Location = new System.Drawing.Point(60, 13);
            this.deDate.Name = "deDate";
            this.deDate.Size = new System.Drawing.Size(140, 22);
            this.btnOK.Location = new System.Drawing.Point(20, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 28);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new System.Drawing.Point(113, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 28);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(220, 92);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.deDate);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectDate";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Date";
            this.ResumeLayout(false);
        }
    }
}
