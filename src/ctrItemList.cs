/*
 * Searchable inventory item drop-down for the filter screens: shows item descriptions and holds
 * the part number as its value (sleItemList.EditValue). It starts on "*" (any item), so a host can
 * read EditValue before anything is picked, and lists the items that are not deleted from the
 * database when it loads.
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
    public class ctrItemList : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// One row of the drop-down.
        /// </summary>
        public class ItemRow
        {
            public string PartNumber { get; set; }
            public string Description { get; set; }
        }

        private IContainer components = null;
        private LabelControl lblItem;
        public SearchLookUpEdit sleItemList;
        private DevExpress.XtraGrid.Views.Grid.GridView sleItemListView;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber;
        private BindingSource bsItems;

        public ctrItemList()
        {
            InitializeComponent();
        }

        private void ctrItemList_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    bsItems.DataSource = db.Inventories
                        .Where(x => !x.Deleted)
                        .OrderBy(x => x.PartNumber)
                        .Select(x => new ItemRow { PartNumber = x.PartNumber.Trim(), Description = x.Description })
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The item list could not be loaded - " + ex.Message,
                    "Inventory",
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
            this.lblItem = new LabelControl();
            this.sleItemList = new SearchLookUpEdit();
            this.sleItemListView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPartNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bsItems = new BindingSource(this.components);
            ((ISupportInitialize)(this.sleItemList.Properties)).BeginInit();
            ((ISupportInitialize)(this.sleItemListView)).BeginInit();
            ((ISupportInitialize)(this.bsItems)).BeginInit();
            this.SuspendLayout();
            // 
            // lblItem
            // 
            this.lblItem.Location = new Point(3, 5);
            this.lblItem.Name = "lblItem";
            this.lblItem.Text = "Item:";
            // 
            // bsItems
            // 
            this.bsItems.DataSource = typeof(ItemRow);
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 0;
            this.colDescription.Width = 200;
            // 
            // colPartNumber
            // 
            this.colPartNumber.Caption = "Item Code";
            this.colPartNumber.FieldName = "PartNumber";
            this.colPartNumber.Name = "colPartNumber";
            this.colPartNumber.Visible = true;
            this.colPartNumber.VisibleIndex = 1;
            // 
            // sleItemListView
            // 
            this.sleItemListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colDescription,
                this.colPartNumber});
            this.sleItemListView.Name = "sleItemListView";
            this.sleItemListView.OptionsView.ShowGroupPanel = false;
            // 
            // sleItemList
            // 
            this.sleItemList.EditValue = "*";
            this.sleItemList.Location = new Point(62, 2);
            this.sleItemList.Name = "sleItemList";
            this.sleItemList.Properties.DataSource = this.bsItems;
            this.sleItemList.Properties.DisplayMember = "Description";
            this.sleItemList.Properties.ValueMember = "PartNumber";
            this.sleItemList.Properties.PopupFilterMode = PopupFilterMode.Contains;
            this.sleItemList.Properties.View = this.sleItemListView;
            this.sleItemList.Size = new Size(285, 20);
            this.sleItemList.TabIndex = 0;
            // 
            // ctrItemList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblItem);
            this.Controls.Add(this.sleItemList);
            this.Name = "ctrItemList";
            this.Size = new Size(352, 24);
            this.Load += new EventHandler(this.ctrItemList_Load);
            ((ISupportInitialize)(this.sleItemList.Properties)).EndInit();
            ((ISupportInitialize)(this.sleItemListView)).EndInit();
            ((ISupportInitialize)(this.bsItems)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
