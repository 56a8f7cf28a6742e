/*
 * Editor that frmInventoryCodeMaint docks for one inventory group or brand code (InvCode) of one
 * code type (CodeType: "InventoryGroup" or "InventoryCategory"). It lists that code's rows in the
 * Codes table (a group has one row per warehouse, held in CodeText), lets the user edit the text,
 * numbers, core-list target, link group and active flag, and saves them. Close removes the editor
 * from the host panel, which makes the host reload its list.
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
    public class ctrlMaintainCodesGB : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The code being edited (Codes.Code1) and its code type (Codes.CodeType).
        /// </summary>
        public string InvCode = "";
        public string CodeType = "";

        MelvinixDataContext DC;
        List<Code> CodeRows = new List<Code>();

        private IContainer components = null;
        private PanelControl pnlTop;
        private PanelControl pnlButtons;
        private LabelControl lblCode;
        private GridControl gridCodes;
        private GridView gvCodes;
        private BindingSource bsCodes;
        public SimpleButton btnSave;
        public SimpleButton btnClose;

        public ctrlMaintainCodesGB()
        {
            InitializeComponent();
        }

        private void ctrlMaintainCodesGB_Load(object sender, EventArgs e)
        {
            LoadCode();
        }

        /// <summary>
        /// Reads the Codes rows of InvCode and CodeType into the grid.
        /// </summary>
        public void LoadCode()
        {
            lblCode.Text = (CodeType == "InventoryGroup" ? "Group: " : CodeType == "InventoryCategory" ? "Brand: " : CodeType + ": ") + InvCode;
            gvCodes.Columns["CodeText"].Caption = CodeType == "InventoryGroup" ? "Warehouse" : "Text";
            DC = new MelvinixDataContext();
            string Upper = (InvCode ?? "").ToUpper();
            CodeRows = DC.Codes.Where(x => x.CodeType == CodeType && x.Code1.ToUpper() == Upper).OrderBy(x => x.CodeText).ToList();
            bsCodes.DataSource = CodeRows;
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
                XtraMessageBox.Show("Code " + InvCode + " saved.", "Codes", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Code not saved: " + ex.Message, "Codes", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            LoadCode();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The host reloads its list when the editor leaves its panel.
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
            this.pnlButtons = new PanelControl();
            this.btnSave = new SimpleButton();
            this.btnClose = new SimpleButton();
            ((ISupportInitialize)(this.gridCodes)).BeginInit();
            ((ISupportInitialize)(this.gvCodes)).BeginInit();
            ((ISupportInitialize)(this.bsCodes)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCode
            // 
            this.lblCode.Location = new Point(8, 10);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "Code";
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblCode);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(500, 34);
            // 
            // gvCodes
            // 
            this.gvCodes.Columns.AddRange(new GridColumn[] {
                NewColumn("CodeText", "Text", 0),
                NewColumn("CodeNo1", "No 1", 1),
                NewColumn("CodeNo2", "No 2", 2),
                NewColumn("CodeNo3", "No 3", 3),
                NewColumn("CoreListTarget", "Core List Target", 4),
                NewColumn("LinkGroup", "Link Group", 5),
                NewColumn("Active", "Active", 6)});
            this.gvCodes.GridControl = this.gridCodes;
            this.gvCodes.Name = "gvCodes";
            // 
            // gridCodes
            // 
            this.gridCodes.DataSource = this.bsCodes;
            this.gridCodes.Dock = DockStyle.Fill;
            this.gridCodes.MainView = this.gvCodes;
            this.gridCodes.Name = "gridCodes";
            this.gridCodes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvCodes });
            // 
            // btnSave, btnClose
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
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(500, 38);
            // 
            // ctrlMaintainCodesGB
            // 
            this.Controls.Add(this.gridCodes);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlTop);
            this.Name = "ctrlMaintainCodesGB";
            this.Size = new Size(500, 360);
            this.Load += new EventHandler(this.ctrlMaintainCodesGB_Load);
            ((ISupportInitialize)(this.gridCodes)).EndInit();
            ((ISupportInitialize)(this.gvCodes)).EndInit();
            ((ISupportInitialize)(this.bsCodes)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
