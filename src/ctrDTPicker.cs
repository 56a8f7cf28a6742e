/*
 * Date range picker that the filter panels and lists dock into a panel of their own. deFrom and
 * deTo are public so a host can react when either calendar closes; DateFrom and DateTo give the
 * range as whole days: DateFrom is midnight of the first day and DateTo the last second of the
 * last day, so a query comparing "<= DateTo" takes in the whole last day. The range starts on the
 * first of the current month up to today.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace MiraLin
{
    public class ctrDTPicker : DevExpress.XtraEditors.XtraUserControl
    {
        private IContainer components = null;
        private LabelControl lblFrom;
        private LabelControl lblTo;
        public DateEdit deFrom;
        public DateEdit deTo;

        public ctrDTPicker()
        {
            InitializeComponent();
            deFrom.DateTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            deTo.DateTime = DateTime.Today;
        }

        /// <summary>
        /// Midnight of the day picked in deFrom; an empty editor gives today.
        /// </summary>
        public DateTime DateFrom
        {
            get { return DayOf(deFrom).Date; }
        }

        /// <summary>
        /// The last second of the day picked in deTo; an empty editor gives the end of today.
        /// </summary>
        public DateTime DateTo
        {
            get { return DayOf(deTo).Date.Add(new TimeSpan(23, 59, 59)); }
        }

        private static DateTime DayOf(DateEdit de)
        {
            if (de.EditValue == null || de.EditValue is DBNull || de.DateTime == DateTime.MinValue)
            {
                return DateTime.Today;
            }
            return de.DateTime;
        }

        /// <summary>
        /// A From date picked after the To date moves To up to it, and the other way round, so the
        /// range never runs backwards.
        /// </summary>
        private void deFrom_Closed(object sender, ClosedEventArgs e)
        {
            if (DayOf(deFrom).Date > DayOf(deTo).Date)
            {
                deTo.DateTime = DayOf(deFrom).Date;
            }
        }

        private void deTo_Closed(object sender, ClosedEventArgs e)
        {
            if (DayOf(deTo).Date < DayOf(deFrom).Date)
            {
                deFrom.DateTime = DayOf(deTo).Date;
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

        private void InitializeComponent()
        {
            this.lblFrom = new LabelControl();
            this.deFrom = new DateEdit();
            this.lblTo = new LabelControl();
            this.deTo = new DateEdit();
            ((ISupportInitialize)(this.deFrom.Properties)).BeginInit();
            ((ISupportInitialize)(this.deTo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new Point(3, 5);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new Size(28, 13);
            this.lblFrom.TabIndex = 0;
            this.lblFrom.Text = "From:";
            // 
            // deFrom
            // 
            this.deFrom.Location = new Point(36, 2);
            this.deFrom.Name = "deFrom";
            this.deFrom.Size = new Size(100, 20);
            this.deFrom.TabIndex = 1;
            this.deFrom.Closed += new ClosedEventHandler(this.deFrom_Closed);
            // 
            // lblTo
            // 
            this.lblTo.Location = new Point(144, 5);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new Size(16, 13);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "To:";
            // 
            // deTo
            // 
            this.deTo.Location = new Point(166, 2);
            this.deTo.Name = "deTo";
            this.deTo.Size = new Size(100, 20);
            this.deTo.TabIndex = 3;
            this.deTo.Closed += new ClosedEventHandler(this.deTo_Closed);
            // 
            // ctrDTPicker
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.deFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.deTo);
            this.Name = "ctrDTPicker";
            this.Size = new Size(272, 24);
            ((ISupportInitialize)(this.deFrom.Properties)).EndInit();
            ((ISupportInitialize)(this.deTo.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
