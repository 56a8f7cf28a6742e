/*
 * Base of the small grid dialogs of an item (frmEditAliases, frmEditAliasQty,
 * frmWarehouseSerialTransfer): a label on top, a grid of rows (columns given by the dialog, some
 * editable) over a binding source, and a button panel at the bottom with the dialog's own buttons
 * and Close. The dialog fills the rows in its Load and works on them with its buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace MiraLin
{
    public abstract class frmGridDialog : DevExpress.XtraEditors.XtraForm
    {
        protected IContainer components = null;
        protected LabelControl lblTop;
        protected GridControl gcRows;
        protected GridView gvRows;
        protected BindingSource bsRows;
        protected PanelControl pnlButtons;
        public SimpleButton btnClose;

        /// <summary>
        /// LabelName names the top label; RowsName names the grid and its view (gc/gv + RowsName).
        /// </summary>
        protected frmGridDialog(string LabelName, string RowsName, params GridColumn[] Columns)
        {
            InitializeComponent(LabelName, RowsName, Columns);
        }

        /// <summary>
        /// Ends the grid's edit of the current row, so the rows hold what the user typed.
        /// </summary>
        protected void PostGrid()
        {
            gvRows.PostEditor();
            gvRows.UpdateCurrentRow();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected static GridColumn NewColumn(string FieldName, string Caption, int Index, bool Editable)
        {
            GridColumn col = new GridColumn();
            col.FieldName = FieldName;
            col.Name = "col" + FieldName;
            col.Caption = Caption;
            col.OptionsColumn.AllowEdit = Editable;
            col.Visible = true;
            col.VisibleIndex = Index;
            return col;
        }

        protected static SimpleButton NewButton(string Name, string Text, int X, int Width, EventHandler Click)
        {
            SimpleButton btn = new SimpleButton();
            btn.Location = new Point(X, 6);
            btn.Name = Name;
            btn.Size = new Size(Width, 26);
            btn.Text = Text;
            btn.Click += Click;
            return btn;
        }

        private void InitializeComponent(string LabelName, string RowsName, GridColumn[] Columns)
        {
            this.components = new Container();
            this.lblTop = new LabelControl();
            this.gcRows = new GridControl();
            this.gvRows = new GridView();
            this.bsRows = new BindingSource(this.components);
            this.pnlButtons = new PanelControl();
            this.btnClose = NewButton("btnClose", "Close", 0, 0, this.btnClose_Click);
            ((ISupportInitialize)(this.gcRows)).BeginInit();
            ((ISupportInitialize)(this.gvRows)).BeginInit();
            ((ISupportInitialize)(this.bsRows)).BeginInit();
            this.SuspendLayout();
            this.lblTop.Dock = DockStyle.Top;
            this.lblTop.Name = LabelName;
            this.lblTop.Padding = new Padding(6);
            this.gvRows.Columns.AddRange(Columns);
            this.gvRows.GridControl = this.gcRows;
            this.gvRows.Name = "gv" + RowsName;
            this.gcRows.DataSource = this.bsRows;
            this.gcRows.Dock = DockStyle.Fill;
            this.gcRows.MainView = this.gvRows;
            this.gcRows.Name = "gc" + RowsName;
            this.gcRows.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvRows });
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(384, 38);
            this.Controls.Add(this.gcRows);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblTop);
            ((ISupportInitialize)(this.gcRows)).EndInit();
            ((ISupportInitialize)(this.gvRows)).EndInit();
            ((ISupportInitialize)(this.bsRows)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
