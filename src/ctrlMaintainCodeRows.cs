/*
 * Base of the editors that frmInventoryCodeMaint docks for one code (ctrlMaintainCodesGB for a group
 * or brand, ctrlMaintainCodes for a type): a grid of the code's rows in the Codes table (columns
 * given by the editor), Save, which stamps ModDate on every row and submits them, and Close, which
 * removes the editor from the host panel (that makes the host reload its list). Noun ("Code",
 * "Type") and EditedCode name the code in the messages; each editor reads its rows in LoadCode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;

namespace MiraLin
{
    /// <summary>
    /// Base of the code editors: it holds the grid, the save and close buttons, and the data
    /// context that the derived editor fills in LoadCode.
    /// </summary>
    public abstract class ctrlMaintainCodeRows : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Save submits through DC, so CodeRows must be read from this same context for their edits
        /// and ModDate stamps to be written.
        /// </summary>
        protected MelvinixDataContext DC;
        protected List<Code> CodeRows = new List<Code>();

        protected IContainer components = null;
        private PanelControl pnlTop;
        private PanelControl pnlButtons;
        protected LabelControl lblCode;
        protected GridControl gridCodes;
        protected GridView gvCodes;
        protected BindingSource bsCodes;
        public SimpleButton btnSave;
        public SimpleButton btnClose;

        private readonly string Noun;

        protected ctrlMaintainCodeRows(string noun, params GridColumn[] Columns)
        {
            // Noun is set before InitializeComponent because that method puts it in lblCode's
            // text.
            Noun = noun;
            InitializeComponent(Columns);
        }

        protected abstract string EditedCode { get; }

        /// <summary>
        /// Reads the code's Codes rows (and whatever else the editor shows).
        /// </summary>
        public abstract void LoadCode();

        private void ctrlMaintainCodeRows_Load(object sender, EventArgs e)
        {
            // The editor's code fields must be set before the control loads, since LoadCode reads
            // them here.
            LoadCode();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The open cell, the current row and the binding source are committed first, so an
            // edit still in progress reaches the Code objects before ModDate is set and changes
            // are submitted.
            gvCodes.PostEditor();
            gvCodes.UpdateCurrentRow();
            bsCodes.EndEdit();
            foreach (Code C in CodeRows)
            {
                // Every listed row is stamped, changed or not, with today's short date in the
                // current culture.
                C.ModDate = DateTime.Now.ToShortDateString();
            }
            try
            {
                DC.SubmitChanges();
                XtraMessageBox.Show(Noun + " " + EditedCode + " saved.", "Codes", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(Noun + " not saved: " + ex.Message, "Codes", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // LoadCode runs after a success and after a failure; it builds a new context, so edits
            // that failed to save are dropped from the grid.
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

        /// <summary>
        /// This method is static so derived constructors can build their columns inside the
        /// base(...) call; for example, "CodeText" gets the name "colCodeText".
        /// </summary>
        protected static GridColumn NewColumn(string FieldName, string Caption, int Index)
        {
            GridColumn col = new GridColumn();
            col.FieldName = FieldName;
            col.Name = "col" + FieldName;
            col.Caption = Caption;
            col.Visible = true;
            col.VisibleIndex = Index;
            return col;
        }

        private void InitializeComponent(GridColumn[] Columns)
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
            // lblCode, pnlTop
            // 
            this.lblCode.Location = new Point(8, 10);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = Noun;
            this.pnlTop.Controls.Add(this.lblCode);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(500, 34);
            // 
            // gvCodes, gridCodes
            // 
            this.gvCodes.Columns.AddRange(Columns);
            this.gvCodes.GridControl = this.gridCodes;
            this.gvCodes.Name = "gvCodes";
            this.gridCodes.DataSource = this.bsCodes;
            this.gridCodes.Dock = DockStyle.Fill;
            this.gridCodes.MainView = this.gvCodes;
            this.gridCodes.Name = "gridCodes";
            this.gridCodes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvCodes });
            // 
            // btnSave, btnClose, pnlButtons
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
            // the editor
            // 
            this.Controls.Add(this.gridCodes);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlTop);
            this.Load += new EventHandler(this.ctrlMaintainCodeRows_Load);
            ((ISupportInitialize)(this.gridCodes)).EndInit();
            ((ISupportInitialize)(this.gvCodes)).EndInit();
            ((ISupportInitialize)(this.bsCodes)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
