/*
 * The body of the "Enter New Amount" dialog that ctrlInventoryDetails shows through XtraDialog
 * before a cost or price change: one amount box whose value it keeps in the InventoryCostChange
 * it was given, which the caller reads after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MiraLin
{
    public class ctrlChangeCosting : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly InventoryCostChange CostChange;
        private LabelControl lblAmount;
        public SpinEdit spnAmount;

        public ctrlChangeCosting(InventoryCostChange CostChange)
        {
            this.CostChange = CostChange;
            InitializeComponent();
            spnAmount.Value = (decimal)Math.Max(0, CostChange.Amount);
            CostChange.Amount = (double)spnAmount.Value;
        }

        private void spnAmount_EditValueChanged(object sender, EventArgs e)
        {
            CostChange.Amount = (double)spnAmount.Value;
        }

        private void InitializeComponent()
        {
            this.lblAmount = new LabelControl();
            this.spnAmount = new SpinEdit();
            this.SuspendLayout();
            this.lblAmount.Location = new Point(10, 14);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Text = "New Amount";
            this.spnAmount.Location = new Point(100, 10);
            this.spnAmount.Name = "spnAmount";
            this.spnAmount.Properties.DisplayFormat.FormatString = "N2";
            this.spnAmount.Properties.EditFormat.FormatString = "N2";
            this.spnAmount.Properties.MaxValue = 100000000m;
            this.spnAmount.Properties.MinValue = 0m;
            this.spnAmount.Size = new Size(150, 20);
            this.spnAmount.EditValueChanged += new EventHandler(this.spnAmount_EditValueChanged);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.spnAmount);
            this.Name = "ctrlChangeCosting";
            this.Size = new Size(270, 44);
            this.ResumeLayout(false);
        }
    }
}
