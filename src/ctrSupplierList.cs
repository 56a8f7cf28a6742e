/*
 * Loads national or international suppliers on a background worker and shows them in a searchable
 * dropdown that displays names but holds supplier numbers. A load starts when the control loads
 * and again when the radio group changes. The worker fills SList off the UI thread. The completed
 * handler then binds SList on the UI thread. Closing the dropdown copies the chosen value into
 * SelectedSupplier.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MelvinixShared;

namespace MiraLin
{
    public class ctrSupplierList : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set from the radio group and read by the worker, so a load uses the choice made before
        /// it started; false (national) until the user picks otherwise.
        /// </summary>
        bool IsInternational;
        bool ReloadPending;
        private IContainer components;
        private SearchLookUpEdit sleCustomerList;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierNumber;
        private RadioGroup rgMain;
        private BackgroundWorker bgwLoad;
        private BindingSource bsSuppNameList;
        /// <summary>
        /// Replaced wholesale by the worker and bound only afterwards in
        /// bgwLoad_RunWorkerCompleted.
        /// </summary>
        List<MelvinixDataLib.FinancialDLLinq.SuppNameList> SList = new List<MelvinixDataLib.FinancialDLLinq.SuppNameList>();

        /// <summary>
        /// Holds the lookup's EditValue, which is the SupplierNumber value member, not the
        /// displayed name.
        /// </summary>
        public string SelectedSupplier = "";

        public ctrSupplierList()
        {
            InitializeComponent();
        }

        private void ctrSupplierList_Load(object sender, EventArgs e)
        {
            // First load runs with IsInternational still false, matching the default National
            // choice.
            bgwLoad.RunWorkerAsync();
        }

        private void bgwLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = LoadC(worker, e);
        }
        private long LoadC(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long DeltaRecords = 0;
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    SList = MelvinixDataLib.FinancialDLLinq.GetSupplierList(IsInternational);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return DeltaRecords;
        }
        private void bgwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted is raised on the UI thread, so rebinding here updates the
            // dropdown from the thread that owns it.
            if (ReloadPending)
            {
                ReloadPending = false;
                bgwLoad.RunWorkerAsync();
                return;
            }
            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message, "Suppliers", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bsSuppNameList.DataSource = SList;
        }
        private void rgMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup rg = sender as RadioGroup;
            if (rg != null)
            {
                switch (rg.SelectedIndex)
                {
                    case 0:
                        IsInternational = false;
                        break;
                    case 1:
                        IsInternational = true;
                        break;
                }
            }
            // A change made while a load is still running is loaded once that load completes.
            if (!bgwLoad.IsBusy)
            {
                bgwLoad.RunWorkerAsync();
            }
            else
            {
                ReloadPending = true;
            }
        }
        private void sleCustomerList_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Takes the value member, so this is the supplier number rather than the name.
            object value = sleCustomerList.EditValue;
            SelectedSupplier = (value == null || value.Equals("<Null>")) ? "" : value.ToString();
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
            this.sleCustomerList = new SearchLookUpEdit();
            this.bsSuppNameList = new BindingSource();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rgMain = new RadioGroup();
            this.bgwLoad = new BackgroundWorker();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSupplierNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            ((ISupportInitialize)(this.sleCustomerList.Properties)).BeginInit();
            ((ISupportInitialize)(this.bsSuppNameList)).BeginInit();
            ((ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((ISupportInitialize)(this.rgMain.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // sleCustomerList
            // 
            this.sleCustomerList.EditValue = "<Null>";
            this.sleCustomerList.Location = new Point(158, 2);
            this.sleCustomerList.Name = "sleCustomerList";
            this.sleCustomerList.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.sleCustomerList.Properties.DataSource = this.bsSuppNameList;
            this.sleCustomerList.Properties.DisplayMember = "Name";
            this.sleCustomerList.Properties.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.sleCustomerList.Properties.PopupFilterMode = PopupFilterMode.StartsWith;
            this.sleCustomerList.Properties.PopupFormSize = new Size(250, 280);
            this.sleCustomerList.Properties.ShowFooter = false;
            this.sleCustomerList.Properties.ValueMember = "SupplierNumber";
            this.sleCustomerList.Properties.View = this.searchLookUpEdit1View;
            this.sleCustomerList.Size = new Size(285, 20);
            this.sleCustomerList.TabIndex = 42;
            this.sleCustomerList.Closed += new ClosedEventHandler(this.sleCustomerList_Closed);
            // 
            // bsSuppNameList
            // 
            this.bsSuppNameList.DataSource = typeof(MelvinixDataLib.FinancialDLLinq.SuppNameList);
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colName,
                this.colSupplierNumber});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ColumnAutoWidth = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            this.searchLookUpEdit1View.PreviewFieldName = "Surname";
            // 
            // rgMain
            // 
            this.rgMain.Location = new Point(1, 0);
            this.rgMain.Margin = new Padding(1);
            this.rgMain.Name = "rgMain";
            this.rgMain.Properties.Appearance.BackColor = Color.Transparent;
            this.rgMain.Properties.Appearance.Options.UseBackColor = true;
            this.rgMain.Properties.BorderStyle = BorderStyles.NoBorder;
            this.rgMain.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(null, "National"),
                new RadioGroupItem(null, "International")});
            this.rgMain.Properties.ItemsLayout = RadioGroupItemsLayout.Flow;
            this.rgMain.Size = new Size(163, 20);
            this.rgMain.TabIndex = 41;
            this.rgMain.SelectedIndexChanged += new EventHandler(this.rgMain_SelectedIndexChanged);
            // 
            // bgwLoad
            // 
            this.bgwLoad.DoWork += new DoWorkEventHandler(this.bgwLoad_DoWork);
            this.bgwLoad.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwLoad_RunWorkerCompleted);
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 200;
            // 
            // colSupplierNumber
            // 
            this.colSupplierNumber.FieldName = "SupplierNumber";
            this.colSupplierNumber.Name = "colSupplierNumber";
            // 
            // ctrSupplierList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.sleCustomerList);
            this.Controls.Add(this.rgMain);
            this.Name = "ctrSupplierList";
            this.Size = new Size(448, 24);
            this.Load += new EventHandler(this.ctrSupplierList_Load);
            ((ISupportInitialize)(this.sleCustomerList.Properties)).EndInit();
            ((ISupportInitialize)(this.bsSuppNameList)).EndInit();
            ((ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((ISupportInitialize)(this.rgMain.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
