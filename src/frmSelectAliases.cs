/*
 * Shows a fixed dialog where the user enters quantities against the aliases of one inventory item.
 * Callers set ItemCode and Description before showing it. On Load these fill the header text boxes
 * and fetch the alias rows bound to the grid, where Qty is the only visible column that can be
 * edited. OK returns DialogResult.OK and leaves InvAliases holding only rows with a positive Qty,
 * while Close returns Cancel.
 */
using DevExpress.XtraEditors;
using static MiraLin.Inventories;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public class frmSelectAliases : XtraForm
    {
        private PanelControl panelControl2;
        public SimpleButton btnClose;
        private PanelControl panelControl1;
        public TextEdit txtDescription;
        public TextEdit txtPartnumber;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAliases;
        private DevExpress.XtraGrid.Columns.GridColumn colColour;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colAlias;
        private DevExpress.XtraGrid.Columns.GridColumn colAliasBarcode;
        private BindingSource bsInventoryAliasList;
        private DevExpress.XtraGrid.Columns.GridColumn colQty;
        private DevExpress.XtraGrid.Columns.GridColumn colMasterItemCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentOnHand;
        private SimpleButton btnOK;
        public string ItemCode = "";
        public string Description = "";
        public double LRC = 0;
        public double Selling = 0;
        /// <summary>
        /// Replaced by the fetched list on Load and by the filtered list on OK, so callers should
        /// read it after the dialog closes.
        /// </summary>
        public List<InventoryAliasList> InvAliases = new List<InventoryAliasList>();
        private IContainer components = null;

        public frmSelectAliases()
        {
            InitializeComponent();
        }

        private void frmSelectAliases_Load(object sender, EventArgs e)
        {
            txtDescription.Text = Description;
            txtPartnumber.Text = ItemCode;

            LoadAliases();
        }

        private void LoadAliases()
        {
            // The lookup uses both ItemCode and Description exactly as the caller set them before
            // showing the form.
            InvAliases = Inventories.GetAliasList(ItemCode, Description);
            bsInventoryAliasList.DataSource = InvAliases;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Dispose();
            Close();
        }

        private void gvInvSize_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Keeps only rows whose Qty is above zero, so quantities 2, 0 and 1 leave two rows.
            // The button's DialogResult then closes the dialog.
            InvAliases = InvAliases.Where(x => x.Qty > 0).ToList();
        }

        private void gvAliases_ShownEditor(object sender, EventArgs e)
        {
            // Deferred with BeginInvoke so the selection runs after the editor is shown, letting a
            // typed number replace the old Qty rather than append to it.
            BeginInvoke(new Action(() =>
            {
                gvAliases.ActiveEditor.SelectAll();
            }));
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
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSelectAliases));
            panelControl2 = new PanelControl();
            btnOK = new SimpleButton();
            btnClose = new SimpleButton();
            panelControl1 = new PanelControl();
            txtDescription = new TextEdit();
            txtPartnumber = new TextEdit();
            labelControl2 = new LabelControl();
            labelControl1 = new LabelControl();
            groupControl1 = new GroupControl();
            gridControl3 = new DevExpress.XtraGrid.GridControl();
            bsInventoryAliasList = new BindingSource(components);
            gvAliases = new DevExpress.XtraGrid.Views.Grid.GridView();
            colColour = new DevExpress.XtraGrid.Columns.GridColumn();
            colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            colAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            colQty = new DevExpress.XtraGrid.Columns.GridColumn();
            colAliasBarcode = new DevExpress.XtraGrid.Columns.GridColumn();
            colMasterItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            colCurrentOnHand = new DevExpress.XtraGrid.Columns.GridColumn();
            ((ISupportInitialize)panelControl2).BeginInit();
            panelControl2.SuspendLayout();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)txtDescription.Properties).BeginInit();
            ((ISupportInitialize)txtPartnumber.Properties).BeginInit();
            ((ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((ISupportInitialize)gridControl3).BeginInit();
            ((ISupportInitialize)bsInventoryAliasList).BeginInit();
            ((ISupportInitialize)gvAliases).BeginInit();
            SuspendLayout();
            // 
            // panelControl2
            // 
            panelControl2.Controls.Add(btnOK);
            panelControl2.Controls.Add(btnClose);
            panelControl2.Dock = DockStyle.Bottom;
            panelControl2.Location = new System.Drawing.Point(0, 417);
            panelControl2.Margin = new Padding(3, 4, 3, 4);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new System.Drawing.Size(499, 33);
            panelControl2.TabIndex = 11;
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Dock = DockStyle.Right;
            btnOK.Image = (System.Drawing.Image)resources.GetObject("btnOK.Image");
            btnOK.Location = new System.Drawing.Point(395, 2);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(102, 29);
            btnOK.TabIndex = 9;
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Dock = DockStyle.Left;
            btnClose.Image = (System.Drawing.Image)resources.GetObject("btnClose.Image");
            btnClose.Location = new System.Drawing.Point(2, 2);
            btnClose.Margin = new Padding(3, 4, 3, 4);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(105, 29);
            btnClose.TabIndex = 8;
            btnClose.Text = "Close";
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // panelControl1
            // 
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(txtDescription);
            panelControl1.Controls.Add(txtPartnumber);
            panelControl1.Controls.Add(labelControl2);
            panelControl1.Controls.Add(labelControl1);
            panelControl1.Dock = DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(499, 64);
            panelControl1.TabIndex = 12;
            // 
            // txtDescription
            // 
            txtDescription.Location = new System.Drawing.Point(82, 33);
            txtDescription.Margin = new Padding(3, 4, 3, 4);
            txtDescription.Name = "txtDescription";
            txtDescription.Properties.MaxLength = 100;
            txtDescription.Size = new System.Drawing.Size(389, 22);
            txtDescription.TabIndex = 10;
            // 
            // txtPartnumber
            // 
            txtPartnumber.EditValue = "";
            txtPartnumber.Location = new System.Drawing.Point(82, 6);
            txtPartnumber.Margin = new Padding(3, 4, 3, 4);
            txtPartnumber.Name = "txtPartnumber";
            txtPartnumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            txtPartnumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtPartnumber.Properties.MaxLength = 30;
            txtPartnumber.Size = new System.Drawing.Size(197, 22);
            txtPartnumber.TabIndex = 9;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(8, 35);
            labelControl2.Margin = new Padding(3, 4, 3, 4);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(68, 16);
            labelControl2.TabIndex = 12;
            labelControl2.Text = "Description:";
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(8, 7);
            labelControl1.Margin = new Padding(3, 4, 3, 4);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(64, 16);
            labelControl1.TabIndex = 11;
            labelControl1.Text = "Item Code:";
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(gridControl3);
            groupControl1.Dock = DockStyle.Fill;
            groupControl1.Location = new System.Drawing.Point(0, 64);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(499, 353);
            groupControl1.TabIndex = 15;
            groupControl1.Text = "Aliases";
            // 
            // gridControl3
            // 
            gridControl3.DataSource = bsInventoryAliasList;
            gridControl3.Dock = DockStyle.Fill;
            gridControl3.Location = new System.Drawing.Point(2, 24);
            gridControl3.MainView = gvAliases;
            gridControl3.Name = "gridControl3";
            gridControl3.Size = new System.Drawing.Size(495, 327);
            gridControl3.TabIndex = 4;
            gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvAliases });
            // 
            // bsInventoryAliasList
            // 
            bsInventoryAliasList.DataSource = typeof(InventoryAliasList);
            // 
            // gvAliases
            // 
            gvAliases.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                colAlias,
                colColour,
                colSize,
                colQty,
                colAliasBarcode,
                colMasterItemCode,
                colDescription,
                colCurrentOnHand});
            gvAliases.GridControl = gridControl3;
            gvAliases.Name = "gvAliases";
            gvAliases.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvAliases.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvAliases.OptionsView.EnableAppearanceEvenRow = true;
            gvAliases.OptionsView.EnableAppearanceOddRow = true;
            gvAliases.OptionsView.ShowGroupPanel = false;
            gvAliases.ShownEditor += new EventHandler(gvAliases_ShownEditor);
            // 
            // colColour
            // 
            colColour.FieldName = "Colour";
            colColour.Name = "colColour";
            colColour.OptionsColumn.AllowEdit = false;
            colColour.OptionsColumn.AllowFocus = false;
            colColour.OptionsColumn.AllowSize = false;
            colColour.OptionsColumn.FixedWidth = true;
            colColour.OptionsColumn.ReadOnly = true;
            colColour.Visible = true;
            colColour.VisibleIndex = 0;
            colColour.Width = 60;
            // 
            // colSize
            // 
            colSize.FieldName = "Size";
            colSize.Name = "colSize";
            colSize.OptionsColumn.AllowEdit = false;
            colSize.OptionsColumn.AllowFocus = false;
            colSize.OptionsColumn.AllowSize = false;
            colSize.OptionsColumn.FixedWidth = true;
            colSize.OptionsColumn.ReadOnly = true;
            colSize.Visible = true;
            colSize.VisibleIndex = 1;
            // 
            // colAlias
            // 
            colAlias.FieldName = "Alias";
            colAlias.Name = "colAlias";
            colAlias.OptionsColumn.AllowEdit = false;
            colAlias.OptionsColumn.AllowFocus = false;
            colAlias.OptionsColumn.AllowSize = false;
            colAlias.OptionsColumn.FixedWidth = true;
            colAlias.OptionsColumn.ReadOnly = true;
            colAlias.Visible = true;
            colAlias.VisibleIndex = 2;
            colAlias.Width = 276;
            // 
            // colQty
            // 
            colQty.DisplayFormat.FormatString = "{0:0}";
            colQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colQty.FieldName = "Qty";
            colQty.Name = "colQty";
            colQty.OptionsColumn.AllowSize = false;
            colQty.OptionsColumn.FixedWidth = true;
            colQty.Visible = true;
            colQty.VisibleIndex = 3;
            colQty.Width = 40;
            // 
            // colAliasBarcode
            // 
            colAliasBarcode.FieldName = "AliasBarcode";
            colAliasBarcode.Name = "colAliasBarcode";
            // 
            // colMasterItemCode
            // 
            colMasterItemCode.FieldName = "MasterItemCode";
            colMasterItemCode.Name = "colMasterItemCode";
            // 
            // colDescription
            // 
            colDescription.FieldName = "Description";
            colDescription.Name = "colDescription";
            // 
            // colCurrentOnHand
            // 
            colCurrentOnHand.Caption = "OH";
            colCurrentOnHand.FieldName = "CurrentOnHand";
            colCurrentOnHand.Name = "colCurrentOnHand";
            colCurrentOnHand.OptionsColumn.AllowEdit = false;
            colCurrentOnHand.OptionsColumn.AllowFocus = false;
            colCurrentOnHand.OptionsColumn.AllowSize = false;
            colCurrentOnHand.OptionsColumn.FixedWidth = true;
            colCurrentOnHand.OptionsColumn.ReadOnly = true;
            colCurrentOnHand.Visible = true;
            colCurrentOnHand.VisibleIndex = 4;
            colCurrentOnHand.Width = 40;
            // 
            // frmSelectAliases
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(499, 450);
            ControlBox = false;
            Controls.Add(groupControl1);
            Controls.Add(panelControl1);
            Controls.Add(panelControl2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "frmSelectAliases";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Edit Aliases";
            Load += new EventHandler(frmSelectAliases_Load);
            ((ISupportInitialize)panelControl2).EndInit();
            panelControl2.ResumeLayout(false);
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((ISupportInitialize)txtDescription.Properties).EndInit();
            ((ISupportInitialize)txtPartnumber.Properties).EndInit();
            ((ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ((ISupportInitialize)gridControl3).EndInit();
            ((ISupportInitialize)bsInventoryAliasList).EndInit();
            ((ISupportInitialize)gvAliases).EndInit();
            ResumeLayout(false);
        }
    }
}
