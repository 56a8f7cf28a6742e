using System.Linq;
using MiraLin;
using DevExpress.XtraBars;
using System.Windows.Forms;
using MiraLin.Classes;
using System;
using DevExpress.XtraReports.UI;
namespace MiraLin.UserControls.History
{
    partial class ctrlCustomerHistoryIBT
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlCustomerHistoryIBT));
            this.bgwProcessFin = new System.ComponentModel.BackgroundWorker();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.rgInvTypes = new DevExpress.XtraEditors.RadioGroup();
            this.gdIBTHistory = new DevExpress.XtraGrid.GridControl();
            this.bsTransfersIBTHeaderHist = new System.Windows.Forms.BindingSource(this.components);
            this.gvIBTHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIBTNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIBTDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddressCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInclusive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransactionClosed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProcessed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransactionCancelled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pgpProcessFin = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgInvTypes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdIBTHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTransfersIBTHeaderHist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvIBTHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // bgwProcessFin
            // 
            this.bgwProcessFin.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwProcessFin_DoWork);
            this.bgwProcessFin.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwProcessFin_RunWorkerCompleted);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnPrint);
            this.panelControl2.Controls.Add(this.rgInvTypes);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 315);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(768, 32);
            this.panelControl2.TabIndex = 1;
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(679, 2);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(87, 28);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // rgInvTypes
            // 
            this.rgInvTypes.Dock = System.Windows.Forms.DockStyle.Left;
            this.rgInvTypes.Location = new System.Drawing.Point(2, 2);
            this.rgInvTypes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rgInvTypes.Name = "rgInvTypes";
            this.rgInvTypes.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgInvTypes.Properties.Appearance.Options.UseBackColor = true;
            this.rgInvTypes.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgInvTypes.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Closed IBT\'s"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Open IBT\'s"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Cancelled IBT\'s")});
            this.rgInvTypes.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.rgInvTypes.Size = new System.Drawing.Size(444, 28);
            this.rgInvTypes.TabIndex = 0;
            this.rgInvTypes.SelectedIndexChanged += new System.EventHandler(this.rgInvTypes_SelectedIndexChanged);
            // 
            // gdIBTHistory
            // 
            this.gdIBTHistory.DataSource = this.bsTransfersIBTHeaderHist;
            this.gdIBTHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdIBTHistory.Location = new System.Drawing.Point(0, 0);
            this.gdIBTHistory.MainView = this.gvIBTHistory;
            this.gdIBTHistory.Name = "gdIBTHistory";
            this.gdIBTHistory.Size = new System.Drawing.Size(768, 315);
            this.gdIBTHistory.TabIndex = 2;
            this.gdIBTHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvIBTHistory});
            // 
            // bsTransfersIBTHeaderHist
            // 
            this.bsTransfersIBTHeaderHist.DataSource = typeof(MiraLin.Classes.TransfersIBTHeaderHist);
            // 
            // gvIBTHistory
            // 
            this.gvIBTHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIBTNumber,
            this.colIBTDate,
            this.colCustomerNumber,
            this.colCustomerName,
            this.colAddressCode,
            this.colInclusive,
            this.colTransactionClosed,
            this.colProcessed,
            this.colUserName,
            this.colTransactionCancelled});
            this.gvIBTHistory.GridControl = this.gdIBTHistory;
            this.gvIBTHistory.Name = "gvIBTHistory";
            this.gvIBTHistory.OptionsView.ShowFooter = true;
            this.gvIBTHistory.OptionsView.ShowGroupPanel = false;
            // 
            // colIBTNumber
            // 
            this.colIBTNumber.Caption = "IBTNumber";
            this.colIBTNumber.FieldName = "IBTNumber";
            this.colIBTNumber.Name = "colIBTNumber";
            this.colIBTNumber.Visible = true;
            this.colIBTNumber.VisibleIndex = 0;
            // 
            // colIBTDate
            // 
            this.colIBTDate.Caption = "Date";
            this.colIBTDate.FieldName = "IBTDate";
            this.colIBTDate.Name = "colIBTDate";
            this.colIBTDate.Visible = true;
            this.colIBTDate.VisibleIndex = 1;
            // 
            // colCustomerNumber
            // 
            this.colCustomerNumber.FieldName = "CustomerNumber";
            this.colCustomerNumber.Name = "colCustomerNumber";
            // 
            // colCustomerName
            // 
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            // 
            // colAddressCode
            // 
            this.colAddressCode.FieldName = "AddressCode";
            this.colAddressCode.Name = "colAddressCode";
            // 
            // colInclusive
            // 
            this.colInclusive.DisplayFormat.FormatString = "{0:N2}";
            this.colInclusive.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInclusive.FieldName = "Inclusive";
            this.colInclusive.Name = "colInclusive";
            this.colInclusive.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Inclusive", "{0:N2}")});
            this.colInclusive.Visible = true;
            this.colInclusive.VisibleIndex = 2;
            // 
            // colTransactionClosed
            // 
            this.colTransactionClosed.FieldName = "TransactionClosed";
            this.colTransactionClosed.Name = "colTransactionClosed";
            this.colTransactionClosed.Visible = true;
            this.colTransactionClosed.VisibleIndex = 3;
            // 
            // colProcessed
            // 
            this.colProcessed.FieldName = "Processed";
            this.colProcessed.Name = "colProcessed";
            // 
            // colUserName
            // 
            this.colUserName.FieldName = "UserName";
            this.colUserName.Name = "colUserName";
            this.colUserName.Visible = true;
            this.colUserName.VisibleIndex = 4;
            // 
            // colTransactionCancelled
            // 
            this.colTransactionCancelled.FieldName = "TransactionCancelled";
            this.colTransactionCancelled.Name = "colTransactionCancelled";
            this.colTransactionCancelled.Visible = true;
            this.colTransactionCancelled.VisibleIndex = 5;
            // 
            // pgpProcessFin
            // 
            this.pgpProcessFin.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessFin.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pgpProcessFin.Appearance.Options.UseBackColor = true;
            this.pgpProcessFin.Appearance.Options.UseFont = true;
            this.pgpProcessFin.AppearanceCaption.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessFin.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.pgpProcessFin.AppearanceCaption.Options.UseBackColor = true;
            this.pgpProcessFin.AppearanceCaption.Options.UseFont = true;
            this.pgpProcessFin.AppearanceDescription.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessFin.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgpProcessFin.AppearanceDescription.Options.UseBackColor = true;
            this.pgpProcessFin.AppearanceDescription.Options.UseFont = true;
            this.pgpProcessFin.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pgpProcessFin.Description = "Processing ...";
            this.pgpProcessFin.Location = new System.Drawing.Point(312, 48);
            this.pgpProcessFin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pgpProcessFin.Name = "pgpProcessFin";
            this.pgpProcessFin.Size = new System.Drawing.Size(145, 73);
            this.pgpProcessFin.TabIndex = 39;
            this.pgpProcessFin.Text = "progressPanel2";
            this.pgpProcessFin.Visible = false;
            // 
            // ctrlCustomerHistoryIBT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pgpProcessFin);
            this.Controls.Add(this.gdIBTHistory);
            this.Controls.Add(this.panelControl2);
            this.Name = "ctrlCustomerHistoryIBT";
            this.Size = new System.Drawing.Size(768, 347);
            this.Load += new System.EventHandler(this.ctrlCustomerHistoryIBT_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgInvTypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdIBTHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTransfersIBTHeaderHist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvIBTHistory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.RadioGroup rgInvTypes;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraGrid.GridControl gdIBTHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gvIBTHistory;
        private System.ComponentModel.BackgroundWorker bgwProcessFin;
        private DevExpress.XtraWaitForm.ProgressPanel pgpProcessFin;
        private BindingSource bsTransfersIBTHeaderHist;
        private DevExpress.XtraGrid.Columns.GridColumn colIBTNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colIBTDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colAddressCode;
        private DevExpress.XtraGrid.Columns.GridColumn colInclusive;
        private DevExpress.XtraGrid.Columns.GridColumn colTransactionClosed;
        private DevExpress.XtraGrid.Columns.GridColumn colProcessed;
        private DevExpress.XtraGrid.Columns.GridColumn colUserName;
        private DevExpress.XtraGrid.Columns.GridColumn colTransactionCancelled;
    }
}
