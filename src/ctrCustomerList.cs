/*
 * Searchable customer drop-down for the filter screens: shows customer names and holds the
 * customer number as its value (sleCustomerList.EditValue). It starts on "*" (any customer), so a
 * host can read EditValue before anything is picked, and lists the customers from the database
 * when it loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MelvinixDataLib;

namespace MiraLin
{
    public class ctrCustomerList : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// One row of the drop-down.
        /// </summary>
        public class CustomerRow
        {
            public string CustomerNumber { get; set; }
            public string CustomerName { get; set; }
        }

        private IContainer components = null;
        private LabelControl lblCustomer;
        public SearchLookUpEdit sleCustomerList;
        private DevExpress.XtraGrid.Views.Grid.GridView sleCustomerListView;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerNumber;
        private BindingSource bsCustomers;

        public ctrCustomerList()
        {
            InitializeComponent();
        }

        private void ctrCustomerList_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    bsCustomers.DataSource = db.Customers
                        .OrderBy(x => x.CustomerName)
                        .Select(x => new CustomerRow { CustomerNumber = x.CustomerNumber.Trim(), CustomerName = x.CustomerName })
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The customer list could not be loaded - " + ex.Message,
                    "Customers",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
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
            this.components = new Container();
            this.lblCustomer = new LabelControl();
            this.sleCustomerList = new SearchLookUpEdit();
            this.sleCustomerListView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bsCustomers = new BindingSource(this.components);
            ((ISupportInitialize)(this.sleCustomerList.Properties)).BeginInit();
            ((ISupportInitialize)(this.sleCustomerListView)).BeginInit();
            ((ISupportInitialize)(this.bsCustomers)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCustomer
            // 
            this.lblCustomer.Location = new Point(3, 5);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Text = "Customer:";
            // 
            // bsCustomers
            // 
            this.bsCustomers.DataSource = typeof(CustomerRow);
            // 
            // colCustomerName
            // 
            this.colCustomerName.Caption = "Name";
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 0;
            this.colCustomerName.Width = 200;
            // 
            // colCustomerNumber
            // 
            this.colCustomerNumber.Caption = "Number";
            this.colCustomerNumber.FieldName = "CustomerNumber";
            this.colCustomerNumber.Name = "colCustomerNumber";
            this.colCustomerNumber.Visible = true;
            this.colCustomerNumber.VisibleIndex = 1;
            // 
            // sleCustomerListView
            // 
            this.sleCustomerListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colCustomerName,
                this.colCustomerNumber});
            this.sleCustomerListView.Name = "sleCustomerListView";
            this.sleCustomerListView.OptionsView.ShowGroupPanel = false;
            // 
            // sleCustomerList
            // 
            this.sleCustomerList.EditValue = "*";
            this.sleCustomerList.Location = new Point(62, 2);
            this.sleCustomerList.Name = "sleCustomerList";
            this.sleCustomerList.Properties.DataSource = this.bsCustomers;
            this.sleCustomerList.Properties.DisplayMember = "CustomerName";
            this.sleCustomerList.Properties.ValueMember = "CustomerNumber";
            this.sleCustomerList.Properties.PopupFilterMode = PopupFilterMode.Contains;
            this.sleCustomerList.Properties.View = this.sleCustomerListView;
            this.sleCustomerList.Size = new Size(285, 20);
            this.sleCustomerList.TabIndex = 0;
            // 
            // ctrCustomerList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblCustomer);
            this.Controls.Add(this.sleCustomerList);
            this.Name = "ctrCustomerList";
            this.Size = new Size(352, 24);
            this.Load += new EventHandler(this.ctrCustomerList_Load);
            ((ISupportInitialize)(this.sleCustomerList.Properties)).EndInit();
            ((ISupportInitialize)(this.sleCustomerListView)).EndInit();
            ((ISupportInitialize)(this.bsCustomers)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
