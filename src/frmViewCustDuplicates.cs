/*
 * Shows the customers that share a cell or ID number and lets a permitted user merge some of them
 * into one master record. Load fetches the list through RecordMerging.GetDuplicateCustomers and
 * binds it to the grid. CellValueChanged keeps the Master and Merge ticks consistent. The merge
 * button then merges each ticked record into the master and sets Merged. Callers set NumberChecked
 * and IsCellNumber before the form loads and can read Merged after it closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using melvinix;

namespace MiraLin
{
    public partial class frmViewCustDuplicates : XtraForm
    {
        public frmViewCustDuplicates()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load passes this value and IsCellNumber to GetDuplicateCustomers, so both must be set
        /// before the form is shown.
        /// </summary>
        public string NumberChecked = "";
        public bool IsCellNumber = true;
        public string MasterCustNumber = "";
        /// <summary>
        /// This is set again for each record merged, so it holds the result of the last merge
        /// tried.
        /// </summary>
        public bool Merged = false;
        /// <summary>
        /// This holds the row handle last focused or clicked; the customer button uses it to choose
        /// whose profile to open.
        /// </summary>
        int SelectedRow = 0;

        LINQDataContext db = new LINQDataContext();
        /// <summary>
        /// The grid binds to these objects, so ticks made in the grid land here, and btnMerge_Click
        /// reads them from this list.
        /// </summary>
        List<Classes.RecordMerging.CustMergRecords> CDetail = new List<Classes.RecordMerging.CustMergRecords>();

        private void btnCloseCustForm_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        private void frmViewCustDuplicates_Load(object sender, EventArgs e)
        {
            // The list is replaced with a new one, so any ticks made so far are lost.
            CDetail = Classes.RecordMerging.GetDuplicateCustomers(NumberChecked, IsCellNumber);
            bsCustMergDetail.DataSource = CDetail;

            //Check Security
            if (PubClass.IsSupervisor || PubClass.IsMaster || PubClass.Accounting)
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
            var _grid = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Negative handles are not data rows and are skipped.
            if (e.RowHandle >= 0)
            {
                if (e.Column.FieldName == "IsMaster")
                {
                    _grid.BeginUpdate();
                    bool val = (bool)e.Value;
                    string custnum = _grid.GetRowCellValue(e.RowHandle, colCustomerNumber).ToString();
                    // Ticking Master unticks Merge on the same row and clears IsMaster on every
                    // row with another customer number. For example, with A as master, ticking B
                    // clears A. The list objects change outside the grid, which is why RefreshData
                    // follows.
                    if (val)
                    {
                        _grid.SetRowCellValue(e.RowHandle, "MergeWith", false);
                        foreach (var cu in CDetail)
                        {
                            if (custnum != cu.CustomerNumber)
                            {
                                cu.IsMaster = false;
                            }
                        }
                    }
                    _grid.RefreshData();
                    _grid.Focus();
                    _grid.EndUpdate();
                }

                if (e.Column.FieldName == "MergeWith")
                {
                    _grid.BeginUpdate();
                    bool val = (bool)e.Value;
                    bool master = (bool)_grid.GetRowCellValue(e.RowHandle, colIsMaster);
                    // A master row cannot also be merged, so the Merge tick is undone.
                    if (val && master)
                    {
                        _grid.SetRowCellValue(e.RowHandle, "MergeWith", false);
                    }
                    _grid.RefreshData();
                    _grid.Focus();
                    _grid.EndUpdate();
                }
            }
        }

        private void btnMerge_Click(object sender, EventArgs e)
        {
            DialogResult result = XtraMessageBox.Show("These changes can not be reversed! Continue to Merge Selected Records?", "Merge", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                var masterChecked = CDetail.Any(x => x.IsMaster);
                if (masterChecked)
                {
                    //Get Master Cust
                    var masterRec = new Classes.RecordMerging.CustMergRecords();
                    // Only the first master row is used. The tick handler clears the others unless
                    // they share its customer number.
                    masterRec = CDetail.Where(x => x.IsMaster).FirstOrDefault();
                    var custnumber = masterRec.CustomerNumber;

                    List<Classes.RecordMerging.CustMergRecords> ceditrec = new List<Classes.RecordMerging.CustMergRecords>();
                    ceditrec = CDetail.Where(x => x.MergeWith).ToList();

                    // If nothing is ticked for merging, nothing changes and the button stays
                    // enabled.
                    if (ceditrec.Count == 0)
                    {
                        XtraMessageBox.Show("Please select at least one Merge Record", "Merge", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    foreach (var mcust in ceditrec)
                    {
                        var CustRec = mcust.CustomerNumber;

                        // Records merge into the master one at a time. Reloading after a success
                        // rebinds a new list, but ceditrec still holds the earlier objects, so the
                        // loop goes on through them.
                        var merge = Classes.RecordMerging.MergeCustomerRecords(custnumber, CustRec);
                        if (merge)
                        {
                            frmViewCustDuplicates_Load(null, null);
                            Merged = true;
                        }
                        else
                        {
                            XtraMessageBox.Show("Could not Merge Records", "Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Merged = false;
                        }                        
                    }
                }
                else
                {
                    XtraMessageBox.Show("Please select a Master Record", "Merge", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The button is disabled once merging has been tried, whether or not every merge
                // succeeded.
                btnMerge.Enabled = false;             
            }
        }

        private void bbtnCust_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The customer number comes from the row last tracked in SelectedRow.
            var CustRec = gvDetail.GetRowCellValue(SelectedRow, "CustomerNumber");
            var _frmviewprofile = new MiraLin.frmViewProfile { IsCustomer = true, CustNumber = CustRec.ToString() };
            _frmviewprofile.Show();
        }
    }
}
