/*
 * Service history of a supplier on its profile: the supplier's service dockets, the CCVs of type
 * "Customer Repair" (a customer's item sent to the supplier for repair), newest first. The CCV
 * number opens the voucher.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;

namespace MiraLin
{
    /// <summary>
    /// Lists a supplier's service dockets in a grid, newest first, and opens the chosen one in
    /// frmCCVN. LoadHist fetches them through GetServiceDockets and binds them to bsServDock, which
    /// the grid shows. The grid's focus and click events store the current row handle in
    /// SelectedRow, which the CCV column's button reads to find the docket number.
    /// </summary>
    public class ctrlSupplierHistoryServDock : XtraUserControl
    {
        /// <summary>
        /// The CCV type text frmCCVN stores for a repair sent to the supplier.
        /// </summary>
        public const string ServiceDocketType = "Customer Repair";

        private BindingSource bsServDock;
        private GridControl gcServDock;
        private GridView gvServDock;
        private RepositoryItemButtonEdit bbtnCCV;
        /// <summary>
        /// Starts at 0, the first data row's handle, until the grid's focus or click events change
        /// it.
        /// </summary>
        private int SelectedRow = 0;

        public ctrlSupplierHistoryServDock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The supplier's service dockets, newest first.
        /// </summary>
        public static System.Collections.Generic.List<CCVHeader> GetServiceDockets(string SupplierNumber)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // ToList runs the query before the context is disposed; an unknown supplier gives
                // an empty list.
                return db.CCVHeaders.Where(x => x.SupplierNumber == SupplierNumber && x.CCVType == ServiceDocketType)
                         .OrderByDescending(x => x.CCVDate).ToList();
            }
        }

        public void LoadHist(string SupplierNumber)
        {
            bsServDock.DataSource = GetServiceDockets(SupplierNumber);
        }

        private void bbtnCCV_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            object ccvNumber = gvServDock.GetRowCellValue(SelectedRow, "CCVNumber");
            // When the stored handle has no row or no number, nothing opens.
            if (ccvNumber == null)
            {
                return;
            }
            // Opened modally as an existing voucher, not as one started from the supplier, and
            // disposed once it closes.
            frmCCVN x = new frmCCVN();
            x.CCVNum = ccvNumber.ToString();
            x.IsFromSupplier = false;
            x.IsNewCCV = false;
            x.SupplierNumber = "";
            x.ShowDialog();
            x.Dispose();
        }

        private static GridColumn NewColumn(string FieldName, string Caption, int Index)
        {
            GridColumn col = new GridColumn();
            col.FieldName = FieldName;
            col.Caption = Caption;
            col.Visible = true;
            col.VisibleIndex = Index;
            // The CCV column turns editing back on so its button can be pressed.
            col.OptionsColumn.AllowEdit = false;
            return col;
        }

        private void InitializeComponent()
        {
            this.bsServDock = new BindingSource();
            this.bbtnCCV = new RepositoryItemButtonEdit();
            this.bbtnCCV.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.bbtnCCV.ButtonClick += new ButtonPressedEventHandler(this.bbtnCCV_ButtonClick);
            this.gvServDock = new GridView();
            GridColumn colCCV = NewColumn("CCVNumber", "Docket (CCV)", 0);
            colCCV.OptionsColumn.AllowEdit = true;
            colCCV.ColumnEdit = this.bbtnCCV;
            this.gvServDock.Columns.AddRange(new GridColumn[] { colCCV, NewColumn("CCVDate", "Date", 1),
                NewColumn("CustomerNumber", "Customer", 2), NewColumn("CustomerName", "Customer Name", 3),
                NewColumn("CNotes", "Notes", 4), NewColumn("Processed", "Processed", 5), NewColumn("TransactionClosed", "Closed", 6) });
            this.gvServDock.OptionsView.ShowGroupPanel = false;
            this.gvServDock.FocusedRowChanged += (s, e) => SelectedRow = e.FocusedRowHandle;
            this.gvServDock.RowClick += (s, e) => SelectedRow = e.RowHandle;
            this.gcServDock = new GridControl();
            this.gvServDock.GridControl = this.gcServDock;
            this.gcServDock.MainView = this.gvServDock;
            this.gcServDock.RepositoryItems.Add(this.bbtnCCV);
            this.gcServDock.DataSource = this.bsServDock;
            this.gcServDock.Dock = DockStyle.Fill;
            this.Controls.Add(this.gcServDock);
            this.Name = "ctrlSupplierHistoryServDock";
            this.Size = new Size(800, 400);
        }
    }
}
