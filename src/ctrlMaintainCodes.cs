/*
 * Editor that frmInventoryCodeMaint docks for one inventory type (ThisCode, code type CodeGroup,
 * "InventoryType"). It edits the type's rows in the Codes table and shows the groups the type is
 * linked to (CodeLinksGT) and the brands linked to it (CodeLinksTB), as the host's lookup refresh
 * writes them. Close removes the editor from the host panel, which makes the host reload its list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;

namespace MiraLin
{
    public class ctrlMaintainCodes : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The type code being edited (Codes.Code1) and its code type (Codes.CodeType).
        /// </summary>
        public string ThisCode = "";
        public string CodeGroup = "";

        MelvinixDataContext DC;
        List<Code> CodeRows = new List<Code>();

        private IContainer components = null;
        private PanelControl pnlTop;
        private PanelControl pnlButtons;
        private LabelControl lblCode;
        private GridControl gridCodes;
        private GridView gvCodes;
        private BindingSource bsCodes;
        private SplitContainer splitLinks;
        private GroupControl grpGroups;
        private GroupControl grpBrands;
        private ListBoxControl lstGroups;
        private ListBoxControl lstBrands;
        public SimpleButton btnSave;
        public SimpleButton btnClose;

        public ctrlMaintainCodes()
        {
            InitializeComponent();
        }

        private void ctrlMaintainCodes_Load(object sender, EventArgs e)
        {
            LoadCode();
        }

        /// <summary>
        /// Reads the type's Codes rows and its group and brand links.
        /// </summary>
        public void LoadCode()
        {
            lblCode.Text = "Type: " + ThisCode;
            DC = new MelvinixDataContext();
            string Upper = (ThisCode ?? "").ToUpper().Trim();
            CodeRows = DC.Codes.Where(x => x.CodeType == CodeGroup && x.Code1.ToUpper() == Upper).ToList();
            bsCodes.DataSource = CodeRows;
            lstGroups.DataSource = DC.CodeLinksGTs.Where(x => x.InventoryType.ToUpper() == Upper).Select(x => x.InventoryGroup).Distinct().OrderBy(x => x).ToList();
            lstBrands.DataSource = DC.CodeLinksTBs.Where(x => x.InventoryType.ToUpper() == Upper).Select(x => x.InventoryBrand).Distinct().OrderBy(x => x).ToList();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            gvCodes.PostEditor();
            gvCodes.UpdateCurrentRow();
            bsCodes.EndEdit();
            foreach (Code C in CodeRows)
            {
                C.ModDate = DateTime.Now.ToShortDateString();
            }
            try
            {
                DC.SubmitChanges();
                XtraMessageBox.Show("Type " + ThisCode + " saved.", "Codes", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Type not saved: " + ex.Message, "Codes", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            LoadCode();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (Parent != null)
            {
                Parent.Controls.Remove(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static GridColumn NewColumn(string FieldName, string Caption, int Index)
        {
            GridColumn col = new GridColumn();
            col.FieldName = FieldName;
            col.Name = "col" + FieldName;
            col.Caption = Caption;
            col.Visible = true;
            col.VisibleIndex = Index;
            return col;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnlTop = new PanelControl();
            this.lblCode = new LabelControl();
            this.gridCodes = new GridControl();
            this.gvCodes = new GridView();
            this.bsCodes = new BindingSource(this.components);
            this.splitLinks = new SplitContainer();
            this.grpGroups = new GroupControl();
            this.grpBrands = new GroupControl();
            this.lstGroups = new ListBoxControl();
            this.lstBrands = new ListBoxControl();
            this.pnlButtons = new PanelControl();
            this.btnSave = new SimpleButton();
            this.btnClose = new SimpleButton();
            ((ISupportInitialize)(this.gridCodes)).BeginInit();
            ((ISupportInitialize)(this.gvCodes)).BeginInit();
            ((ISupportInitialize)(this.bsCodes)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCode, pnlTop
            // 
            this.lblCode.Location = new Point(8, 10);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "Type";
            this.pnlTop.Controls.Add(this.lblCode);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(500, 34);
            // 
            // gvCodes, gridCodes
            // 
            this.gvCodes.Columns.AddRange(new GridColumn[] {
                NewColumn("CodeText", "Text", 0),
                NewColumn("CodeNo1", "No 1", 1),
                NewColumn("CoreListTarget", "Core List Target", 2),
                NewColumn("LinkGroup", "Link Group", 3),
                NewColumn("Active", "Active", 4)});
            this.gvCodes.GridControl = this.gridCodes;
            this.gvCodes.Name = "gvCodes";
            this.gridCodes.DataSource = this.bsCodes;
            this.gridCodes.Dock = DockStyle.Top;
            this.gridCodes.MainView = this.gvCodes;
            this.gridCodes.Name = "gridCodes";
            this.gridCodes.Size = new Size(500, 110);
            this.gridCodes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvCodes });
            // 
            // linked groups and brands
            // 
            this.lstGroups.Dock = DockStyle.Fill;
            this.lstGroups.Name = "lstGroups";
            this.grpGroups.Controls.Add(this.lstGroups);
            this.grpGroups.Dock = DockStyle.Fill;
            this.grpGroups.Name = "grpGroups";
            this.grpGroups.Text = "Groups with this type";
            this.lstBrands.Dock = DockStyle.Fill;
            this.lstBrands.Name = "lstBrands";
            this.grpBrands.Controls.Add(this.lstBrands);
            this.grpBrands.Dock = DockStyle.Fill;
            this.grpBrands.Name = "grpBrands";
            this.grpBrands.Text = "Brands of this type";
            this.splitLinks.Dock = DockStyle.Fill;
            this.splitLinks.Name = "splitLinks";
            this.splitLinks.Panel1.Controls.Add(this.grpGroups);
            this.splitLinks.Panel2.Controls.Add(this.grpBrands);
            // 
            // buttons
            // 
            this.btnSave.Location = new Point(8, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(90, 26);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Location = new Point(104, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(90, 26);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(500, 38);
            // 
            // ctrlMaintainCodes
            // 
            this.Controls.Add(this.splitLinks);
            this.Controls.Add(this.gridCodes);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlTop);
            this.Name = "ctrlMaintainCodes";
            this.Size = new Size(500, 400);
            this.Load += new EventHandler(this.ctrlMaintainCodes_Load);
            ((ISupportInitialize)(this.gridCodes)).EndInit();
            ((ISupportInitialize)(this.gvCodes)).EndInit();
            ((ISupportInitialize)(this.bsCodes)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
