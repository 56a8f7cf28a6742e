/*
 * Lists the suppliers that RecordMerging.GetDuplicateSuppliers returns for NumberChecked and
 * IsCellNumber, and lets the user tick one master row and any number of merge rows before merging
 * them. The grid is bound through bsSuppMergDetail to CDetail, so ticks in the IsMaster and
 * MergeWith columns change the same objects that btnMerge_Click later reads. NumberChecked and
 * IsCellNumber must be set before the form loads. The row events keep SelectedRow current for the
 * supplier button, and Merged records the outcome of the latest merge attempt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

namespace MiraLin
{
    public partial class frmViewSuppDuplicates : DevExpress.XtraEditors.XtraForm
    {
        LINQDataContext db = new LINQDataContext();
        /// <summary>
        /// Passed to GetDuplicateSuppliers in the Load handler, so changing it after the form has
        /// loaded has no effect until the next reload.
        /// </summary>
        public string NumberChecked = "";
        public bool IsCellNumber = true;
        /// <summary>
        /// The grid's data source, replaced on every reload.
        /// </summary>
        List<Classes.RecordMerging.SuppMergRecords> CDetail = new List<Classes.RecordMerging.SuppMergRecords>();
        public string MasterSuppNumber = "";
        public bool Merged = false;
        /// <summary>
        /// Handle of the row last focused or clicked; starts at 0, the first row.
        /// </summary>
        int SelectedRow = 0;
        public frmViewSuppDuplicates()
        {
            InitializeComponent();
        }

        private void btnCloseCustForm_Click(object sender, EventArgs e)
        {
            Dispose();
            Close();
        }

        private void frmViewSuppDuplicates_Load(object sender, EventArgs e)
        {
            // Also called after each successful merge, so the grid shows the list as it stands
            // after that merge.
            CDetail = Classes.RecordMerging.GetDuplicateSuppliers(NumberChecked, IsCellNumber);
            bsSuppMergDetail.DataSource = CDetail;

            // Merging is offered only when one of these three flags is set; otherwise the button
            // stays disabled.
            if (melvinix.PubClass.IsSupervisor || melvinix.PubClass.IsMaster || melvinix.PubClass.Accounting)
            {
                btnMerge.Enabled = true;
            }
            else
            {
                btnMerge.Enabled = false;
            }
        }

        private void gvDetail_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvDetail_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvDetail_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvDetail_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            // Negative handles do not refer to data rows, so they are ignored.
            if (e.RowHandle >= 0)
            {
                if (e.Column.FieldName == "IsMaster")
                {
                    view.BeginUpdate();

                    bool IsM = (bool)e.Value;
                    string ChngSuppNum = view.GetRowCellValue(e.RowHandle, colSupplierNumber).ToString();

                    // Ticking a master clears that row's MergeWith and unticks IsMaster on every
                    // other item. For example, with A as master, ticking C leaves only C as
                    // master. Unticking changes nothing else.
                    if (IsM)
                    {
                        view.SetRowCellValue(e.RowHandle, "MergeWith", false);

                        foreach (var item in CDetail)
                        {
                            if (ChngSuppNum != item.SupplierNumber)
                            {
                                item.IsMaster = false;
                            }
                        }
                    }

                    // The loop above changes CDetail items directly rather than through the view,
                    // so a refresh is needed to show them.
                    view.RefreshData();
                    view.Focus();
                    view.EndUpdate();

                }
                if (e.Column.FieldName == "MergeWith")
                {
                    view.BeginUpdate();

                    bool MW = (bool)e.Value;
                    bool IsM = (bool)view.GetRowCellValue(e.RowHandle, colIsMaster);

                    // A row cannot be both master and merge. Setting MergeWith to false re-enters
                    // this handler with MW false, and that nested call then does nothing.
                    if (MW & IsM)
                    {
                        view.SetRowCellValue(e.RowHandle, "MergeWith", false);
                    }

                    view.RefreshData();
                    view.Focus();
                    view.EndUpdate();
                }
            }
        }

        private void btnMerge_Click(object sender, EventArgs e)
        {
            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("These changes can not be reversed! Continue to Merge Selected Records?", "Merge", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                bool CMaster = CDetail.Any(x => x.IsMaster == true);

                if (CMaster)
                {
                    Classes.RecordMerging.SuppMergRecords MM = new Classes.RecordMerging.SuppMergRecords();

                    // The CellValueChanged handler keeps at most one master, so the first match is
                    // the only one.
                    MM = CDetail.Where(x => x.IsMaster == true).FirstOrDefault();

                    string SMNum = MM.SupplierNumber; 

                    List<Classes.RecordMerging.SuppMergRecords> CMerge = new List<Classes.RecordMerging.SuppMergRecords>();

                    CMerge = CDetail.Where(x => x.MergeWith == true).ToList();                      

                    if (CMerge.Count == 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Please select at least one Merge Record", "Merge", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Each merge row is merged into the master one at a time. The reload on
                    // success replaces CDetail, but the loop walks the separate CMerge list, so it
                    // continues. Merged ends up reflecting only the last pair.
                    foreach (var item in CMerge)
                    {
                        string CMergeNum = item.SupplierNumber;

                        bool cm = Classes.RecordMerging.MergeSupplierRecords(SMNum, CMergeNum);

                        if (cm)
                        {
                            frmViewSuppDuplicates_Load(null, null);
                            Merged = true;
                        }
                        else
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Could not Merge Records", "Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Merged = false;
                        }
                    }
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Please select a Master Record", "Merge", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Reached only after merge attempts were made; both early returns leave the button
                // enabled.
                btnMerge.Enabled = false;
            }
        }

        private void bbtnCust_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Reads the tracked SelectedRow, not the row whose button was pressed.
            object Supp = gvDetail.GetRowCellValue(SelectedRow, "SupplierNumber");
            clsFormView.ViewSupplier(Supp.ToString());
        }
    }
}
