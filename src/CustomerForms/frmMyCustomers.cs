/*
 * Shows one salesperson's customer list in a grid, with a detail card view of firearms per
 * customer, and lets the user filter, reassign and export those customers. Clicking Get List
 * copies the group, type and brand choices from the embedded DGTB control into fields, then a
 * BackgroundWorker fetches custList from LookupLists.GetMyCustList using those fields and the
 * checkbox flags. When the worker completes, the list is bound to the grid. The license-status
 * radio group rebinds the grid to filtered copies of custList without fetching again. Supervisors
 * can move checked customers to another salesperson through direct SQL updates and audit logging,
 * and any user can export checked rows to a CSV file.
 */
using DevExpress.Data;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MiraLin.Classes;
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PubClass = melvinix.PubClass;

namespace MiraLin.CustomerForms
{
    public class frmMyCustomers : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Last list returned by the background fetch; the worker replaces it and the radio filter
        /// reads it, so every license filter works on the most recent fetch.
        /// </summary>
        System.Collections.Generic.List<MiraLin.Classes.LookupLists.CustomerListFull> custList = new System.Collections.Generic.List<MiraLin.Classes.LookupLists.CustomerListFull>();
        /// <summary>
        /// Filtered copies built by GetFilteredCustList for the current radio choice; rebuilt on
        /// each change of the radio group.
        /// </summary>
        System.Collections.Generic.List<MiraLin.Classes.LookupLists.CustomerListFull> FilteredCustList = new System.Collections.Generic.List<MiraLin.Classes.LookupLists.CustomerListFull>();
        /// <summary>
        /// Rows collected from the checked grid rows for the CSV export; rebuilt on each export
        /// click.
        /// </summary>
        List<MiraLin.Classes.LookupLists.CustomerListFull> ExportList = new List<MiraLin.Classes.LookupLists.CustomerListFull>();

        MiraLin.Classes.LookupLists.CustomerListFull SelectedCust = new MiraLin.Classes.LookupLists.CustomerListFull();
        System.Collections.Generic.List<MelvinixDataLib.Users.UserList> UserLst = new System.Collections.Generic.List<MelvinixDataLib.Users.UserList>();
        /// <summary>
        /// Embedded filter control that supplies the group, type and brand combo boxes; Load docks
        /// it into pnlDGTB.
        /// </summary>
        ctrInvDGTB DGTB = new ctrInvDGTB();

        /// <summary>
        /// Grid row handle kept in sync by the focus and click handlers, and read by
        /// bbtnViewCust_ButtonClick.
        /// </summary>
        int SelectedRow;
        DateTime FromDate;
        LINQDataContext db = new LINQDataContext();
        /// <summary>
        /// Salesperson whose customers are fetched; set to the logged-in user on Load and replaced
        /// when leUserList closes.
        /// </summary>
        String UserName = String.Empty;
        /// <summary>
        /// Target salesperson for reassignment; stays empty until luSalesPersonChange is closed
        /// once.
        /// </summary>
        String SelectedUserName = String.Empty;
        bool RefreshAll = false;
        bool ByGTB = false;
        bool FASoldNotDisp = false;
        bool AllUsers = false; //Lists the customers of all users
        //Filters 
        private enum LicenseStatus
        {
            All,
            Approved,
            NoApp,
            Refused,
            Other
        }
        private LicenseStatus LS = LicenseStatus.All;
        /// <summary>
        /// "*" is the value passed to GetMyCustList until Get List first copies the DGTB
        /// selections.
        /// </summary>
        string Grp = "*";
        string Tpe = "*";
        string Brn = "*";
        string descriptionFilter = "";
        //Audit Trail
        private readonly MelvinixDataLib.AuditTrail _loging = new MelvinixDataLib.AuditTrail();

        public frmMyCustomers()
        {
            InitializeComponent();
        }
        private void btnGetList_Click(object sender, EventArgs e)
        {
            // Read on the UI thread before the worker starts, so the background fetch uses these
            // values and not the controls.
            Grp = ((TextEdit)DGTB.cmbGroups).SelectedText;
            Tpe = ((TextEdit)DGTB.cmbTypes).SelectedText;
            Brn = ((TextEdit)DGTB.cmbBrands).SelectedText;

            // Cleared before the busy check, so a click while a fetch is running still empties the
            // list reference that RunWorkerCompleted will bind.
            custList = new List<Classes.LookupLists.CustomerListFull>();
            // Only one fetch runs at a time; the button is disabled until RunWorkerCompleted
            // enables it again.
            if (bgwProcessList.IsBusy) return;
            pgpProcessing.Visible = true;
            btnGetList.Enabled = false;
            bgwProcessList.RunWorkerAsync();
        }
        private void frmMyCustomers_Load(object sender, EventArgs e)
        {
            //Clear All GTB
            for (int i = 0; i < pnlDGTB.Controls.Count; i++)
            {
                // Empties pnlDGTB before the DGTB control is docked into it.
                pnlDGTB.Controls.RemoveAt(i);
            }
            DGTB.Dock = DockStyle.Fill;
            pnlDGTB.Controls.Add(DGTB);

            UserName = PubClass.PUserName;
            // Each role flag shows or hides a feature: the Refresh box for masters, and
            // reassignment and All Users for supervisors.
            chkRefreshAllCust.Visible = PubClass.IsMaster;
            pnlSalesPerson.Visible = PubClass.IsSupervisor;
            chkAllUsers.Visible = PubClass.IsSupervisor;
            UserLst = MelvinixDataLib.Users.GetSalesUserListAll();
            // Both lookups share one user list, so viewing and reassigning offer the same
            // salespeople.
            bsUserList.DataSource = UserLst;
            bsUserListTo.DataSource = UserLst;

            chkFirearmsSoldNotDisp.Visible = PubClass.FirearmControlM;
            rgLicenseStatus.Visible = PubClass.FirearmControlM;


            // The default window is the last six months; FromDate keeps only the date part, so a
            // time of 14:30 becomes midnight.
            deFromDate.DateTime = DateTime.Now.AddMonths(-6);
            FromDate = Convert.ToDateTime(deFromDate.EditValue.ToString()).Date;
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Dispose runs before Close; components and the grid are released here.
            this.Dispose();
            this.Close();
        }
        private void bgwProcessList_DoWork(object sender, DoWorkEventArgs e)
        {
            // Re-read at fetch time, so a date changed after Load is still applied.
            FromDate = Convert.ToDateTime(deFromDate.EditValue.ToString()).Date;
            descriptionFilter = txtFilterString.Text;

            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = ProcessXML(worker, e);
        }
        /// <summary>
        /// Runs on the worker thread. When cancellation is pending it sets e.Cancel and skips the
        /// fetch. Otherwise it replaces custList with the query result. If the query throws, the
        /// exception is dropped and custList keeps the empty list set by the click. The returned
        /// count is always zero.
        /// </summary>
        long ProcessXML(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long finCount = 0;
            if ((worker.CancellationPending == true))
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    custList = MiraLin.Classes.LookupLists.GetMyCustList(FromDate, UserName, RefreshAll, ByGTB, FASoldNotDisp, Grp, Tpe, Brn, AllUsers, descriptionFilter);
                }
                catch (Exception ex)
                {
                }
            }
            return finCount;
        }
        /// <summary>
        /// Runs after the worker finishes, whether it succeeded, failed or was cancelled. It hides
        /// the progress panel, enables the button again and binds whatever custList holds.
        /// </summary>
        private void bgwProcessList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgpProcessing.Visible = false;
            btnGetList.Enabled = true;
            bsCustomerListFull.DataSource = custList;
        }
        private void gvCustList_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {        
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvCustList_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }
        private void gvCustList_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }
        private void bbtnViewCust_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // SelectedRow comes from the focus and click handlers, so the profile shown is for the
            // last row clicked or focused.
            var c = gvCustList.GetRowCellValue(SelectedRow, "CustomerNumber");
            frmViewProfile frm = new frmViewProfile();
            frm.IsCustomer = true;
            frm.CustNumber = c.ToString();
            frm.Show();
        }
        private void leUserList_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Changing the viewed salesperson starts a new fetch at once; the null sender and args
            // are fine because btnGetList_Click reads neither.
            UserName = leUserList.EditValue.ToString();
            btnGetList_Click(null, null);
        }
        private void chkRefreshAllCust_CheckedChanged(object sender, EventArgs e)
        {
            RefreshAll = chkRefreshAllCust.Checked;
        }
        private void btnMoveToSalesPerson_Click(object sender, EventArgs e)
        {
            // The confirmation comes before the selection check, so with no rows checked the user
            // confirms first and then sees the error.
            DialogResult dlgResult = XtraMessageBox.Show("Continue to update " + SelectedUserName + " to selected customers?", "My Customers", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (dlgResult == System.Windows.Forms.DialogResult.Yes)
            {
                if (gvCustList.SelectedRowsCount == 0)
                {
                    XtraMessageBox.Show("No items selected! Please select items with check box.", "My Customers", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    int[] rowHandles = gvCustList.GetSelectedRows();

                    for (int i = 0; i < rowHandles.Length; i++)
                    {
                        int handle = rowHandles[i];
                        MiraLin.Classes.LookupLists.CustomerListFull cust = gvCustList.GetRow(handle) as MiraLin.Classes.LookupLists.CustomerListFull;
                        if (cust != null)
                        {
                            // ExecuteCommand turns {0} and {1} into SQL parameters. Each checked
                            // customer is updated on its own, with no transaction around the loop.
                            db.ExecuteCommand("UPDATE Customer set Salesman = {0} where CustomerNumber = {1}", SelectedUserName, cust.CustomerNumber);


                            // Only in the firearms-sold-not-dispatched view, and only for
                            // supervisors, is the invoice of the customer's first listed firearm
                            // moved as well. An audit entry with the old and new salesperson is
                            // written only when that invoice update reports success.
                            if (FASoldNotDisp == true && PubClass.IsSupervisor == true)
                            {
                                Boolean ChangeSP = InvoiceDL.UpdateInvoiceSalesPerson(cust.FAsSoldNotDisp[0].InvoiceNumber, SelectedUserName);
                                if (ChangeSP == true)
                                {
                                    _loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.SALES, AuditTrail.ActionType.INVOICE_CHANGE_SP, cust.FAsSoldNotDisp[0].InvoiceNumber, AuditTrail.ObjectType.INVOICE, "", UserName, SelectedUserName, "My Customers");
                                }
                            }
                        }
                    }
                }
            }
        }

        private void luSalesPersonChange_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // EditValue starts as "None" in the designer, so closing without choosing reads that
            // text.
            SelectedUserName = luSalesPersonChange.EditValue.ToString();
        }

        private void gvCustList_MouseUp(object sender, MouseEventArgs e)
        {
            // The context menu opens only for a right click that lands on a data cell; clicks on
            // headers or empty space are ignored.
            if (e.Button != MouseButtons.Right)
                return;

            GridHitInfo info = gvCustList.CalcHitInfo(e.Location);
            if (info.HitTest != GridHitTest.RowCell)
                return;            
            
            // View Firearm is shown only when the list was fetched in firearms mode, since only
            // then does FAsSoldNotDisp hold entries.
            bbtnViewFA.Visibility = FASoldNotDisp ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            
            pumContact.ShowPopup(Control.MousePosition);
        }

        private void bbtnContactCust_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MiraLin.Classes.LookupLists.CustomerListFull cust = new MiraLin.Classes.LookupLists.CustomerListFull();
            // Uses the binding source's current item, which follows the grid's focused row, not
            // the checked rows.
            cust = (MiraLin.Classes.LookupLists.CustomerListFull)bsCustomerListFull.Current;
            frmContactCustomer frm = new frmContactCustomer();
            frm.custinfo = cust;
            frm.Show();
        }
        /// <summary>
        /// By G T B and Firearms Sold Not Disp are mutually exclusive. Setting the other box to
        /// false raises its handler with a false value, which changes nothing more, so the two
        /// handlers do not loop.
        /// </summary>
        private void chkGTBEnabled_CheckedChanged(object sender, EventArgs e)
        {
            ByGTB = chkGTBEnabled.Checked;
            lblFilterBy.Visible = chkGTBEnabled.Checked;
            txtFilterString.Visible = chkGTBEnabled.Checked;
            if (ByGTB)
                chkFirearmsSoldNotDisp.Checked = false;
        }
        private void chkFirearmsSoldNotDisp_CheckedChanged(object sender, EventArgs e)
        {
            FASoldNotDisp = chkFirearmsSoldNotDisp.Checked;
            if (FASoldNotDisp)
                chkGTBEnabled.Checked = false;
        }

        /// <summary>
        /// Indices 1 to 3 bind a filtered copy of custList; index 0 binds the full list again.
        /// Index 4 only records LS and leaves the current binding in place. No database call is
        /// made, so a new fetch is needed to see fresh data.
        /// </summary>
        private void rgLicenseStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilteredCustList = new List<MiraLin.Classes.LookupLists.CustomerListFull>();

            if (sender is RadioGroup rg)
            {
                switch (rg.SelectedIndex)
                {
                    case 0:
                        LS = LicenseStatus.All;
                        bsCustomerListFull.DataSource = custList;
                        break;
                    case 1:
                        LS = LicenseStatus.Approved;
                        FilteredCustList = GetFilteredCustList(custList, LicenseStatus.Approved);
                        bsCustomerListFull.DataSource = FilteredCustList;
                        break;
                    case 2:
                        LS = LicenseStatus.NoApp;
                        FilteredCustList = GetFilteredCustList(custList, LicenseStatus.NoApp);
                        bsCustomerListFull.DataSource = FilteredCustList;
                        break;
                    case 3:
                        LS = LicenseStatus.Refused;
                        FilteredCustList = GetFilteredCustList(custList, LicenseStatus.Refused);
                        bsCustomerListFull.DataSource = FilteredCustList;
                        break;
                    case 4:
                        LS = LicenseStatus.Other;
                        break;
                }
            }

            ((DevExpress.XtraGrid.Views.Base.BaseView)gvCustList).RefreshData();
        }
        /// <summary>
        /// Builds a copy of each customer that keeps only the firearm entries whose mapped status
        /// matches, then drops customers left with no entries. For example, a customer with one
        /// Approved and one Refused firearm, filtered by Approved, yields a copy holding only the
        /// Approved entry. Only the listed properties are copied; any others keep their default
        /// values in the copies.
        /// </summary>
        private List<MiraLin.Classes.LookupLists.CustomerListFull> GetFilteredCustList(
    List<MiraLin.Classes.LookupLists.CustomerListFull> originalList,
    LicenseStatus status)
        {
            if (status == LicenseStatus.All)
                return originalList;
            
            var filteredList = originalList
                .Select(c => new MiraLin.Classes.LookupLists.CustomerListFull
                {
                    CustomerNumber = c.CustomerNumber,
                    CustomerName = c.CustomerName,
                    CustomerFirstName = c.CustomerFirstName,
                    TelCellNumber = c.TelCellNumber,
                    EmailAddress = c.EmailAddress,
                    TotalInvoice = c.TotalInvoice,
                    LastActDate = c.LastActDate,
                    LastContactDate = c.LastContactDate,
                    CustPurchases = c.CustPurchases,
                    FAsSoldNotDisp = c.FAsSoldNotDisp
                        .Where(fa =>
                        {
                            LicenseStatus faStatus = MapLicenseStatus(fa.LicenseStatus);

                            // For Other, an entry matches when it maps to none of the three named
                            // statuses, which includes blank statuses.
                            return status == LicenseStatus.Other
                                ? faStatus != LicenseStatus.Approved && faStatus != LicenseStatus.NoApp && faStatus != LicenseStatus.Refused
                                : faStatus == status;
                        }).ToList()
                })
                .Where(c => c.FAsSoldNotDisp.Any())
                .ToList();

            return filteredList;
        }
        /// <summary>
        /// Case-insensitive substring match, checked in order. "No Application Found" maps to
        /// NoApp, and a status containing both "approved" and "refused" maps to Approved because
        /// that test runs first.
        /// </summary>
        private LicenseStatus MapLicenseStatus(string status)
        {
            if (string.IsNullOrWhiteSpace(status))
                return LicenseStatus.Other;

            string lower = status.Trim().ToLower();

            if (lower.Contains("approved"))
                return LicenseStatus.Approved;
            if (lower.Contains("noapp") || lower.Contains("no application"))
                return LicenseStatus.NoApp;
            if (lower.Contains("refused"))
                return LicenseStatus.Refused;

            return LicenseStatus.Other;
        }

        private void bbtnViewFA_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectedCust = new MiraLin.Classes.LookupLists.CustomerListFull();
            SelectedCust = (MiraLin.Classes.LookupLists.CustomerListFull)bsCustomerListFull.Current;
            // Opens the register view-only for the first firearm entry of the current customer;
            // any other entries of that customer are not reachable from this menu item.
            int FARegID = SelectedCust.FAsSoldNotDisp[0].FARegID;
            MelvinixFAC.frmFirearmRegisterN frm = new MelvinixFAC.frmFirearmRegisterN();
            frm.ViewRegisterOnly = true;
            frm.FARegID = FARegID;
            frm.IsFromInvoice = true;
            frm.InvoiceNumber = SelectedCust.FAsSoldNotDisp[0].InvoiceNumber;
            frm.Show();
        }

        /// <summary>
        /// Export CSV button. It gathers the checked rows in the order GetSelectedRows returns
        /// them, asks for a folder and writes CustomerSubset.csv there. A file of that name already
        /// in the folder is overwritten. Cancelling the dialog writes nothing.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (gvCustList.SelectedRowsCount == 0)
            {
                XtraMessageBox.Show("No customers selected! Please select items with check box.", "My Customers", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                int[] rowHandles = gvCustList.GetSelectedRows();

                ExportList = new List<MiraLin.Classes.LookupLists.CustomerListFull>();

                // 2. Build ExportList from selected rows
                for (int i = 0; i < rowHandles.Length; i++)
                {
                    int handle = rowHandles[i];
                    var cust = gvCustList.GetRow(handle) as MiraLin.Classes.LookupLists.CustomerListFull;

                    // GetRow's result is added even when the as-cast gives null; the exporter then
                    // drops that item inside its try block.
                    ExportList.Add(cust);
                }


                    // 3. Ask user where to save CSV
                    var folderDialog = new FolderBrowserDialog
                    {
                        Description = "Select folder to export CSV",
                        ShowNewFolderButton = true
                    };


                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    var saveFolder = folderDialog.SelectedPath;
                    string fullPath = Path.Combine(saveFolder, "CustomerSubset.csv");

                    CsvExporter.ExportSelectedFields(ExportList, fullPath);
                }
            }
        }

        /// <summary>
        /// Returns whichever list matches the current radio choice: the full fetch for All, else
        /// the last filtered copy.
        /// </summary>
        private List<MiraLin.Classes.LookupLists.CustomerListFull> GetExportList()
        {
            return LS == LicenseStatus.All ? custList : FilteredCustList;
        }

        private void bsCustomerListFull_CurrentChanged(object sender, EventArgs e)
        {

        }

        private void chkAllUsers_CheckedChanged(object sender, EventArgs e)
        {
            AllUsers = chkAllUsers.Checked;
        }
        /// <summary>
        /// Writes customers as UTF-8 CSV text with a mobile, first name, surname and display name
        /// header.
        /// </summary>
        public static class CsvExporter
        {
            public static void ExportSelectedFields(List<MiraLin.Classes.LookupLists.CustomerListFull> customers, string filePath)
            {
                var csv = new StringBuilder();

                // header
                csv.AppendLine("mobile,firstName,lastName,displayName");

                foreach (var c in customers)
                {
                    try
                    {
                        string rawCell = c.TelCellNumber;
                        // Turns a local number into international form by replacing its first
                        // character: "0123" becomes "+27123". A null or empty number throws here,
                        // and the catch leaves that customer out of the file.
                        string e164 = "+27" + rawCell.Substring(1);
                        string displayName = c.CustomerFirstName + " " + c.CustomerName;
                        string act = c.LastActDate.ToShortDateString();
                        csv.AppendLine($"{Escape(e164)},{Escape(c.CustomerFirstName)},{Escape(c.CustomerName)},{Escape(displayName)},{Escape(act)}");
                    }
                    catch (Exception ex)
                    {
                    }
                }

                // The whole file is built in memory and written in one call, replacing any
                // existing file at the path.
                File.WriteAllText(filePath, csv.ToString(), Encoding.UTF8);
            }

            /// <summary>
            /// Quotes every non-empty value and doubles embedded quotes, so a"b becomes "a""b".
            /// Null and empty values give an empty unquoted field.
            /// </summary>
            private static string Escape(string value)
            {
                if (string.IsNullOrEmpty(value))
                    return "";

                return $"\"{value.Replace("\"", "\"\"")}\"";
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the binding sources, bar manager and popup
        /// menu, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. gridControl1 shows bsCustomerListFull through gvCustList, with
        /// check-box multi-select that feeds GetSelectedRows for the move and export actions. A
        /// detail level bound to the FAsSoldNotDisp relation uses cardView2, which colours cards by
        /// LicenseStatus text. Master rows are coloured by LastContactDate. The radio item order
        /// here fixes the indices used in rgLicenseStatus_SelectedIndexChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression3 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule4 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression4 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMyCustomers));
            this.colLicenseStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cardView2 = new DevExpress.XtraGrid.Views.Card.CardView();
            this.colInvDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegisterNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMake = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFARegID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsCustomerListFull = new System.Windows.Forms.BindingSource(this.components);
            this.gvCustList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCustomerNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnViewCust = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colCustomertFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTelCellNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmailAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColTotalInvoice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastActDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastContactDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cardView1 = new DevExpress.XtraGrid.Views.Card.CardView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pnlDT = new DevExpress.XtraEditors.PanelControl();
            this.pgpProcessing = new DevExpress.XtraWaitForm.ProgressPanel();
            this.chkRefreshAllCust = new DevExpress.XtraEditors.CheckEdit();
            this.btnGetList = new DevExpress.XtraEditors.SimpleButton();
            this.rgLicenseStatus = new DevExpress.XtraEditors.RadioGroup();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbtnContactCust = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnViewFA = new DevExpress.XtraBars.BarButtonItem();
            this.chkGTBEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.chkAllUsers = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.chkFirearmsSoldNotDisp = new DevExpress.XtraEditors.CheckEdit();
            this.deFromDate = new DevExpress.XtraEditors.DateEdit();
            this.pnlGTBFilter = new DevExpress.XtraEditors.PanelControl();
            this.pnlDGTB = new DevExpress.XtraEditors.PanelControl();
            this.txtFilterString = new DevExpress.XtraEditors.TextEdit();
            this.lblFilterBy = new DevExpress.XtraEditors.LabelControl();
            this.bgwProcessList = new System.ComponentModel.BackgroundWorker();
            this.pnlSalesPerson = new DevExpress.XtraEditors.PanelControl();
            this.btnMoveToSalesPerson = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.luSalesPersonChange = new DevExpress.XtraEditors.LookUpEdit();
            this.bsUserListTo = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.leUserList = new DevExpress.XtraEditors.LookUpEdit();
            this.bsUserList = new System.Windows.Forms.BindingSource(this.components);
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.pumContact = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.cardView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomerListFull)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnViewCust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDT)).BeginInit();
            this.pnlDT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRefreshAllCust.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgLicenseStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGTBEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFirearmsSoldNotDisp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGTBFilter)).BeginInit();
            this.pnlGTBFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDGTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilterString.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSalesPerson)).BeginInit();
            this.pnlSalesPerson.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.luSalesPersonChange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUserListTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leUserList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUserList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pumContact)).BeginInit();
            this.SuspendLayout();
            // 
            // colLicenseStatus
            // 
            this.colLicenseStatus.Caption = "Status";
            this.colLicenseStatus.FieldName = "LicenseStatus";
            this.colLicenseStatus.Name = "colLicenseStatus";
            this.colLicenseStatus.Visible = true;
            this.colLicenseStatus.VisibleIndex = 8;
            // 
            // cardView2
            // 
            this.cardView2.Appearance.FieldValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cardView2.Appearance.FieldValue.Options.UseFont = true;
            this.cardView2.CardWidth = 400;
            this.cardView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInvDate,
            this.colInvoiceNumber,
            this.colItemCode,
            this.colDescription,
            this.colSerialNumber,
            this.colRegisterNumber,
            this.colMake,
            this.colModel,
            this.colLicenseStatus,
            this.colFARegID});
            this.cardView2.FocusedCardTopFieldIndex = 0;
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.Column = this.colLicenseStatus;
            gridFormatRule1.Name = "Approved";
            formatConditionRuleExpression1.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            formatConditionRuleExpression1.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression1.Expression = "Contains([LicenseStatus], [APPROVED])";
            formatConditionRuleExpression1.PredefinedName = "Green Fill";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.ApplyToRow = true;
            gridFormatRule2.Column = this.colLicenseStatus;
            gridFormatRule2.Name = "No App";
            formatConditionRuleExpression2.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            formatConditionRuleExpression2.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression2.Expression = "Contains([LicenseStatus], [No Application Found])";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            this.cardView2.FormatRules.Add(gridFormatRule1);
            this.cardView2.FormatRules.Add(gridFormatRule2);
            this.cardView2.GridControl = this.gridControl1;
            this.cardView2.Name = "cardView2";
            this.cardView2.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.cardView2.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.cardView2.OptionsBehavior.AllowExpandCollapse = false;
            this.cardView2.OptionsBehavior.AutoFocusNewCard = true;
            this.cardView2.OptionsBehavior.Editable = false;
            this.cardView2.OptionsBehavior.ReadOnly = true;
            this.cardView2.OptionsBehavior.Sizeable = false;
            this.cardView2.OptionsFind.AllowFindPanel = false;
            this.cardView2.OptionsFind.HighlightFindResults = false;
            this.cardView2.OptionsFind.ShowClearButton = false;
            this.cardView2.OptionsFind.ShowCloseButton = false;
            this.cardView2.OptionsFind.ShowFindButton = false;
            this.cardView2.OptionsView.ShowCardExpandButton = false;
            this.cardView2.OptionsView.ShowFieldHints = false;
            this.cardView2.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.cardView2.OptionsView.ShowQuickCustomizeButton = false;
            this.cardView2.PaintStyleName = "Style3D";
            // 
            // colInvDate
            // 
            this.colInvDate.FieldName = "InvDate";
            this.colInvDate.Name = "colInvDate";
            this.colInvDate.Visible = true;
            this.colInvDate.VisibleIndex = 0;
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            this.colInvoiceNumber.Visible = true;
            this.colInvoiceNumber.VisibleIndex = 1;
            // 
            // colItemCode
            // 
            this.colItemCode.FieldName = "ItemCode";
            this.colItemCode.Name = "colItemCode";
            this.colItemCode.Visible = true;
            this.colItemCode.VisibleIndex = 2;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 3;
            // 
            // colSerialNumber
            // 
            this.colSerialNumber.FieldName = "SerialNumber";
            this.colSerialNumber.Name = "colSerialNumber";
            this.colSerialNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colSerialNumber.Visible = true;
            this.colSerialNumber.VisibleIndex = 4;
            // 
            // colRegisterNumber
            // 
            this.colRegisterNumber.FieldName = "RegisterNumber";
            this.colRegisterNumber.Name = "colRegisterNumber";
            this.colRegisterNumber.Visible = true;
            this.colRegisterNumber.VisibleIndex = 5;
            // 
            // colMake
            // 
            this.colMake.FieldName = "Make";
            this.colMake.Name = "colMake";
            this.colMake.Visible = true;
            this.colMake.VisibleIndex = 6;
            // 
            // colModel
            // 
            this.colModel.FieldName = "Model";
            this.colModel.Name = "colModel";
            this.colModel.Visible = true;
            this.colModel.VisibleIndex = 7;
            // 
            // colFARegID
            // 
            this.colFARegID.Caption = "gridColumn2";
            this.colFARegID.FieldName = "FARegID";
            this.colFARegID.Name = "colFARegID";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsCustomerListFull;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.cardView2;
            gridLevelNode1.RelationName = "FAsSoldNotDisp";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.Location = new System.Drawing.Point(2, 2);
            this.gridControl1.MainView = this.gvCustList;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnViewCust});
            this.gridControl1.Size = new System.Drawing.Size(1191, 538);
            this.gridControl1.TabIndex = 3;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCustList,
            this.cardView1,
            this.cardView2});
            // 
            // bsCustomerListFull
            // 
            this.bsCustomerListFull.DataSource = typeof(MiraLin.Classes.LookupLists.CustomerListFull);
            this.bsCustomerListFull.CurrentChanged += new System.EventHandler(this.bsCustomerListFull_CurrentChanged);
            // 
            // gvCustList
            // 
            this.gvCustList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCustomerNumber,
            this.colCustomerName,
            this.colCustomertFirstName,
            this.colTelCellNumber,
            this.colEmailAddress,
            this.ColTotalInvoice,
            this.colLastActDate,
            this.colLastContactDate});
            gridFormatRule3.ApplyToRow = true;
            gridFormatRule3.Column = this.colLastContactDate;
            gridFormatRule3.Name = "Format0";
            formatConditionRuleExpression3.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            formatConditionRuleExpression3.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression3.Expression = "[LastContactDate] < AddDays(LocalDateTimeNow(), -30)";
            gridFormatRule3.Rule = formatConditionRuleExpression3;
            gridFormatRule4.ApplyToRow = true;
            gridFormatRule4.Column = this.colLastContactDate;
            gridFormatRule4.Name = "Format1";
            formatConditionRuleExpression4.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            formatConditionRuleExpression4.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression4.Expression = "[LastContactDate] >= AddMonths(LocalDateTimeNow(), -30)";
            gridFormatRule4.Rule = formatConditionRuleExpression4;
            this.gvCustList.FormatRules.Add(gridFormatRule3);
            this.gvCustList.FormatRules.Add(gridFormatRule4);
            this.gvCustList.GridControl = this.gridControl1;
            this.gvCustList.Name = "gvCustList";
            this.gvCustList.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvCustList.OptionsSelection.MultiSelect = true;
            this.gvCustList.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvCustList.OptionsView.ShowGroupPanel = false;
            this.gvCustList.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvCustList_RowClick);
            this.gvCustList.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvCustList_RowCellClick);
            this.gvCustList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvCustList_FocusedRowChanged);
            this.gvCustList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvCustList_MouseUp);
            // 
            // colCustomerNumber
            // 
            this.colCustomerNumber.FieldName = "CustomerNumber";
            this.colCustomerNumber.Name = "colCustomerNumber";
            this.colCustomerNumber.Width = 105;
            // 
            // colCustomerName
            // 
            this.colCustomerName.Caption = "Surname";
            this.colCustomerName.ColumnEdit = this.bbtnViewCust;
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 1;
            this.colCustomerName.Width = 145;
            // 
            // bbtnViewCust
            // 
            this.bbtnViewCust.AutoHeight = false;
            this.bbtnViewCust.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bbtnViewCust.Name = "bbtnViewCust";
            this.bbtnViewCust.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnViewCust_ButtonClick);
            // 
            // colCustomertFirstName
            // 
            this.colCustomertFirstName.Caption = "Name";
            this.colCustomertFirstName.FieldName = "CustomerFirstName";
            this.colCustomertFirstName.Name = "colCustomertFirstName";
            this.colCustomertFirstName.OptionsColumn.AllowEdit = false;
            this.colCustomertFirstName.OptionsColumn.AllowFocus = false;
            this.colCustomertFirstName.OptionsColumn.FixedWidth = true;
            this.colCustomertFirstName.OptionsColumn.ReadOnly = true;
            this.colCustomertFirstName.Visible = true;
            this.colCustomertFirstName.VisibleIndex = 2;
            this.colCustomertFirstName.Width = 120;
            // 
            // colTelCellNumber
            // 
            this.colTelCellNumber.Caption = "Cell #";
            this.colTelCellNumber.FieldName = "TelCellNumber";
            this.colTelCellNumber.Name = "colTelCellNumber";
            this.colTelCellNumber.OptionsColumn.AllowEdit = false;
            this.colTelCellNumber.OptionsColumn.AllowFocus = false;
            this.colTelCellNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colTelCellNumber.OptionsColumn.Printable = DevExpress.Utils.DefaultBoolean.True;
            this.colTelCellNumber.OptionsColumn.ShowCaption = false;
            this.colTelCellNumber.Visible = true;
            this.colTelCellNumber.VisibleIndex = 3;
            this.colTelCellNumber.Width = 94;
            // 
            // colEmailAddress
            // 
            this.colEmailAddress.FieldName = "EmailAddress";
            this.colEmailAddress.Name = "colEmailAddress";
            this.colEmailAddress.Visible = true;
            this.colEmailAddress.VisibleIndex = 4;
            this.colEmailAddress.Width = 233;
            // 
            // ColTotalInvoice
            // 
            this.ColTotalInvoice.Caption = "Invoiced";
            this.ColTotalInvoice.DisplayFormat.FormatString = "{0:N2}";
            this.ColTotalInvoice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ColTotalInvoice.FieldName = "TotalInvoice";
            this.ColTotalInvoice.Name = "ColTotalInvoice";
            this.ColTotalInvoice.OptionsColumn.AllowEdit = false;
            this.ColTotalInvoice.OptionsColumn.AllowFocus = false;
            this.ColTotalInvoice.OptionsColumn.AllowSize = false;
            this.ColTotalInvoice.OptionsColumn.FixedWidth = true;
            this.ColTotalInvoice.OptionsColumn.ReadOnly = true;
            this.ColTotalInvoice.Visible = true;
            this.ColTotalInvoice.VisibleIndex = 5;
            this.ColTotalInvoice.Width = 100;
            // 
            // colLastActDate
            // 
            this.colLastActDate.FieldName = "LastActDate";
            this.colLastActDate.Name = "colLastActDate";
            this.colLastActDate.OptionsColumn.AllowEdit = false;
            this.colLastActDate.OptionsColumn.AllowFocus = false;
            this.colLastActDate.OptionsColumn.AllowSize = false;
            this.colLastActDate.OptionsColumn.FixedWidth = true;
            this.colLastActDate.OptionsColumn.ReadOnly = true;
            this.colLastActDate.Visible = true;
            this.colLastActDate.VisibleIndex = 7;
            this.colLastActDate.Width = 80;
            // 
            // colLastContactDate
            // 
            this.colLastContactDate.Caption = "Last Contact";
            this.colLastContactDate.DisplayFormat.FormatString = "d";
            this.colLastContactDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLastContactDate.FieldName = "LastContactDate";
            this.colLastContactDate.Name = "colLastContactDate";
            this.colLastContactDate.OptionsColumn.AllowEdit = false;
            this.colLastContactDate.OptionsColumn.AllowFocus = false;
            this.colLastContactDate.OptionsColumn.AllowSize = false;
            this.colLastContactDate.OptionsColumn.FixedWidth = true;
            this.colLastContactDate.OptionsColumn.ReadOnly = true;
            this.colLastContactDate.Visible = true;
            this.colLastContactDate.VisibleIndex = 6;
            this.colLastContactDate.Width = 80;
            // 
            // cardView1
            // 
            this.cardView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1});
            this.cardView1.FocusedCardTopFieldIndex = 0;
            this.cardView1.GridControl = this.gridControl1;
            this.cardView1.Name = "cardView1";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.simpleButton1);
            this.panelControl2.Controls.Add(this.btnClose);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 635);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.panelControl2.Size = new System.Drawing.Size(1195, 26);
            this.panelControl2.TabIndex = 1;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton1.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.Image")));
            this.simpleButton1.Location = new System.Drawing.Point(1087, 2);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(105, 22);
            this.simpleButton1.TabIndex = 37;
            this.simpleButton1.Text = "Export CSV";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(3, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(59, 22);
            this.btnClose.TabIndex = 24;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.pnlDT);
            this.panelControl1.Controls.Add(this.pnlGTBFilter);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1195, 65);
            this.panelControl1.TabIndex = 2;
            // 
            // pnlDT
            // 
            this.pnlDT.Controls.Add(this.pgpProcessing);
            this.pnlDT.Controls.Add(this.chkRefreshAllCust);
            this.pnlDT.Controls.Add(this.btnGetList);
            this.pnlDT.Controls.Add(this.rgLicenseStatus);
            this.pnlDT.Controls.Add(this.chkGTBEnabled);
            this.pnlDT.Controls.Add(this.chkAllUsers);
            this.pnlDT.Controls.Add(this.labelControl10);
            this.pnlDT.Controls.Add(this.chkFirearmsSoldNotDisp);
            this.pnlDT.Controls.Add(this.deFromDate);
            this.pnlDT.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDT.Location = new System.Drawing.Point(2, 32);
            this.pnlDT.Name = "pnlDT";
            this.pnlDT.Size = new System.Drawing.Size(1191, 30);
            this.pnlDT.TabIndex = 164;
            // 
            // pgpProcessing
            // 
            this.pgpProcessing.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessing.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pgpProcessing.Appearance.Options.UseBackColor = true;
            this.pgpProcessing.Appearance.Options.UseFont = true;
            this.pgpProcessing.AppearanceCaption.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessing.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.pgpProcessing.AppearanceCaption.Options.UseBackColor = true;
            this.pgpProcessing.AppearanceCaption.Options.UseFont = true;
            this.pgpProcessing.AppearanceDescription.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessing.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgpProcessing.AppearanceDescription.Options.UseBackColor = true;
            this.pgpProcessing.AppearanceDescription.Options.UseFont = true;
            this.pgpProcessing.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pgpProcessing.Description = "Processing ...";
            this.pgpProcessing.Location = new System.Drawing.Point(1028, -1);
            this.pgpProcessing.Name = "pgpProcessing";
            this.pgpProcessing.Size = new System.Drawing.Size(122, 30);
            this.pgpProcessing.TabIndex = 41;
            this.pgpProcessing.Text = "progressPanel2";
            this.pgpProcessing.Visible = false;
            // 
            // chkRefreshAllCust
            // 
            this.chkRefreshAllCust.Location = new System.Drawing.Point(594, 6);
            this.chkRefreshAllCust.Name = "chkRefreshAllCust";
            this.chkRefreshAllCust.Properties.Caption = "Refresh";
            this.chkRefreshAllCust.Size = new System.Drawing.Size(75, 19);
            this.chkRefreshAllCust.TabIndex = 36;
            this.chkRefreshAllCust.CheckedChanged += new System.EventHandler(this.chkRefreshAllCust_CheckedChanged);
            // 
            // btnGetList
            // 
            this.btnGetList.Image = ((System.Drawing.Image)(resources.GetObject("btnGetList.Image")));
            this.btnGetList.Location = new System.Drawing.Point(442, 5);
            this.btnGetList.Name = "btnGetList";
            this.btnGetList.Size = new System.Drawing.Size(146, 21);
            this.btnGetList.TabIndex = 2;
            this.btnGetList.Text = "Get My Customer  List";
            this.btnGetList.Click += new System.EventHandler(this.btnGetList_Click);
            // 
            // rgLicenseStatus
            // 
            this.rgLicenseStatus.Location = new System.Drawing.Point(687, 4);
            this.rgLicenseStatus.MenuManager = this.barManager1;
            this.rgLicenseStatus.Name = "rgLicenseStatus";
            this.rgLicenseStatus.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgLicenseStatus.Properties.Appearance.Options.UseBackColor = true;
            this.rgLicenseStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgLicenseStatus.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Approved"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "No Application"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Refused"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Other")});
            this.rgLicenseStatus.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.rgLicenseStatus.Size = new System.Drawing.Size(337, 26);
            this.rgLicenseStatus.TabIndex = 42;
            this.rgLicenseStatus.SelectedIndexChanged += new System.EventHandler(this.rgLicenseStatus_SelectedIndexChanged);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbtnContactCust,
            this.bbtnViewFA});
            this.barManager1.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1195, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 661);
            this.barDockControlBottom.Size = new System.Drawing.Size(1195, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 661);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1195, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 661);
            // 
            // bbtnContactCust
            // 
            this.bbtnContactCust.Caption = "Contact Customer";
            this.bbtnContactCust.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnContactCust.Glyph")));
            this.bbtnContactCust.Id = 0;
            this.bbtnContactCust.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnContactCust.LargeGlyph")));
            this.bbtnContactCust.Name = "bbtnContactCust";
            this.bbtnContactCust.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnContactCust_ItemClick);
            // 
            // bbtnViewFA
            // 
            this.bbtnViewFA.Caption = "View Firearm";
            this.bbtnViewFA.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnViewFA.Glyph")));
            this.bbtnViewFA.Id = 1;
            this.bbtnViewFA.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnViewFA.LargeGlyph")));
            this.bbtnViewFA.Name = "bbtnViewFA";
            this.bbtnViewFA.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnViewFA_ItemClick);
            // 
            // chkGTBEnabled
            // 
            this.chkGTBEnabled.Location = new System.Drawing.Point(163, 6);
            this.chkGTBEnabled.Name = "chkGTBEnabled";
            this.chkGTBEnabled.Properties.Caption = "By G T B";
            this.chkGTBEnabled.Size = new System.Drawing.Size(68, 19);
            this.chkGTBEnabled.TabIndex = 38;
            this.chkGTBEnabled.CheckedChanged += new System.EventHandler(this.chkGTBEnabled_CheckedChanged);
            // 
            // chkAllUsers
            // 
            this.chkAllUsers.Location = new System.Drawing.Point(370, 6);
            this.chkAllUsers.Name = "chkAllUsers";
            this.chkAllUsers.Properties.Caption = "All Users";
            this.chkAllUsers.Size = new System.Drawing.Size(66, 19);
            this.chkAllUsers.TabIndex = 162;
            this.chkAllUsers.CheckedChanged += new System.EventHandler(this.chkAllUsers_CheckedChanged);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(4, 9);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(54, 13);
            this.labelControl10.TabIndex = 222;
            this.labelControl10.Text = "From Date:";
            // 
            // chkFirearmsSoldNotDisp
            // 
            this.chkFirearmsSoldNotDisp.Location = new System.Drawing.Point(237, 6);
            this.chkFirearmsSoldNotDisp.Name = "chkFirearmsSoldNotDisp";
            this.chkFirearmsSoldNotDisp.Properties.Caption = "Firearms Sold Not Disp";
            this.chkFirearmsSoldNotDisp.Size = new System.Drawing.Size(132, 19);
            this.chkFirearmsSoldNotDisp.TabIndex = 39;
            this.chkFirearmsSoldNotDisp.CheckedChanged += new System.EventHandler(this.chkFirearmsSoldNotDisp_CheckedChanged);
            // 
            // deFromDate
            // 
            this.deFromDate.EditValue = new System.DateTime(2016, 12, 1, 6, 7, 34, 0);
            this.deFromDate.Location = new System.Drawing.Point(66, 6);
            this.deFromDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.deFromDate.Name = "deFromDate";
            this.deFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deFromDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deFromDate.Size = new System.Drawing.Size(91, 20);
            this.deFromDate.TabIndex = 221;
            // 
            // pnlGTBFilter
            // 
            this.pnlGTBFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlGTBFilter.Controls.Add(this.pnlDGTB);
            this.pnlGTBFilter.Controls.Add(this.txtFilterString);
            this.pnlGTBFilter.Controls.Add(this.lblFilterBy);
            this.pnlGTBFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGTBFilter.Location = new System.Drawing.Point(2, 2);
            this.pnlGTBFilter.Name = "pnlGTBFilter";
            this.pnlGTBFilter.Size = new System.Drawing.Size(1191, 30);
            this.pnlGTBFilter.TabIndex = 163;
            // 
            // pnlDGTB
            // 
            this.pnlDGTB.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDGTB.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlDGTB.Location = new System.Drawing.Point(0, 0);
            this.pnlDGTB.Name = "pnlDGTB";
            this.pnlDGTB.Size = new System.Drawing.Size(931, 30);
            this.pnlDGTB.TabIndex = 37;
            // 
            // txtFilterString
            // 
            this.txtFilterString.Location = new System.Drawing.Point(995, 3);
            this.txtFilterString.MenuManager = this.barManager1;
            this.txtFilterString.Name = "txtFilterString";
            this.txtFilterString.Size = new System.Drawing.Size(155, 20);
            this.txtFilterString.TabIndex = 160;
            this.txtFilterString.Visible = false;
            // 
            // lblFilterBy
            // 
            this.lblFilterBy.Location = new System.Drawing.Point(946, 6);
            this.lblFilterBy.Name = "lblFilterBy";
            this.lblFilterBy.Size = new System.Drawing.Size(43, 13);
            this.lblFilterBy.TabIndex = 161;
            this.lblFilterBy.Text = "Filter By:";
            this.lblFilterBy.Visible = false;
            // 
            // bgwProcessList
            // 
            this.bgwProcessList.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwProcessList_DoWork);
            this.bgwProcessList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwProcessList_RunWorkerCompleted);
            // 
            // pnlSalesPerson
            // 
            this.pnlSalesPerson.Controls.Add(this.btnMoveToSalesPerson);
            this.pnlSalesPerson.Controls.Add(this.labelControl1);
            this.pnlSalesPerson.Controls.Add(this.luSalesPersonChange);
            this.pnlSalesPerson.Controls.Add(this.labelControl28);
            this.pnlSalesPerson.Controls.Add(this.leUserList);
            this.pnlSalesPerson.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSalesPerson.Location = new System.Drawing.Point(0, 607);
            this.pnlSalesPerson.Name = "pnlSalesPerson";
            this.pnlSalesPerson.Size = new System.Drawing.Size(1195, 28);
            this.pnlSalesPerson.TabIndex = 42;
            // 
            // btnMoveToSalesPerson
            // 
            this.btnMoveToSalesPerson.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveToSalesPerson.Image")));
            this.btnMoveToSalesPerson.Location = new System.Drawing.Point(510, 0);
            this.btnMoveToSalesPerson.Name = "btnMoveToSalesPerson";
            this.btnMoveToSalesPerson.Size = new System.Drawing.Size(193, 26);
            this.btnMoveToSalesPerson.TabIndex = 36;
            this.btnMoveToSalesPerson.Text = "Move to selected Salesperson";
            this.btnMoveToSalesPerson.Click += new System.EventHandler(this.btnMoveToSalesPerson_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(246, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(115, 13);
            this.labelControl1.TabIndex = 35;
            this.labelControl1.Text = "Change Salesperson to:";
            // 
            // luSalesPersonChange
            // 
            this.luSalesPersonChange.EditValue = "None";
            this.luSalesPersonChange.Location = new System.Drawing.Point(367, 4);
            this.luSalesPersonChange.Name = "luSalesPersonChange";
            this.luSalesPersonChange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luSalesPersonChange.Properties.DataSource = this.bsUserListTo;
            this.luSalesPersonChange.Properties.DisplayMember = "Username";
            this.luSalesPersonChange.Properties.ValueMember = "Username";
            this.luSalesPersonChange.Size = new System.Drawing.Size(124, 20);
            this.luSalesPersonChange.TabIndex = 34;
            this.luSalesPersonChange.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.luSalesPersonChange_Closed);
            // 
            // bsUserListTo
            // 
            this.bsUserListTo.DataSource = typeof(MelvinixDataLib.Users.UserList);
            // 
            // labelControl28
            // 
            this.labelControl28.Location = new System.Drawing.Point(12, 6);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(87, 13);
            this.labelControl28.TabIndex = 33;
            this.labelControl28.Text = "View Salesperson:";
            // 
            // leUserList
            // 
            this.leUserList.EditValue = "None";
            this.leUserList.Location = new System.Drawing.Point(105, 3);
            this.leUserList.Name = "leUserList";
            this.leUserList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leUserList.Properties.DataSource = this.bsUserList;
            this.leUserList.Properties.DisplayMember = "Username";
            this.leUserList.Properties.ValueMember = "Username";
            this.leUserList.Size = new System.Drawing.Size(124, 20);
            this.leUserList.TabIndex = 8;
            this.leUserList.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.leUserList_Closed);
            // 
            // bsUserList
            // 
            this.bsUserList.DataSource = typeof(MelvinixDataLib.Users.UserList);
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.gridControl1);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Location = new System.Drawing.Point(0, 65);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1195, 542);
            this.panelControl4.TabIndex = 43;
            // 
            // pumContact
            // 
            this.pumContact.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnContactCust),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnViewFA)});
            this.pumContact.Manager = this.barManager1;
            this.pumContact.Name = "pumContact";
            // 
            // frmMyCustomers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1195, 661);
            this.Controls.Add(this.panelControl4);
            this.Controls.Add(this.pnlSalesPerson);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmMyCustomers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "My Customers";
            this.Load += new System.EventHandler(this.frmMyCustomers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cardView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomerListFull)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnViewCust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlDT)).EndInit();
            this.pnlDT.ResumeLayout(false);
            this.pnlDT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRefreshAllCust.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgLicenseStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGTBEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllUsers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFirearmsSoldNotDisp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGTBFilter)).EndInit();
            this.pnlGTBFilter.ResumeLayout(false);
            this.pnlGTBFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDGTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilterString.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSalesPerson)).EndInit();
            this.pnlSalesPerson.ResumeLayout(false);
            this.pnlSalesPerson.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.luSalesPersonChange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUserListTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leUserList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUserList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pumContact)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container that the designer registers components with; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.BindingSource bsCustomerListFull;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCustList;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomertFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colTelCellNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colEmailAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colLastActDate;
        private DevExpress.XtraEditors.SimpleButton btnGetList;
        private DevExpress.XtraWaitForm.ProgressPanel pgpProcessing;
        /// <summary>
        /// Runs the customer fetch off the UI thread; DoWork and RunWorkerCompleted are wired in
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwProcessList;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnViewCust;
        private DevExpress.XtraEditors.PanelControl pnlSalesPerson;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private System.Windows.Forms.BindingSource bsUserList;
        private DevExpress.XtraEditors.LookUpEdit leUserList;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit luSalesPersonChange;
        private System.Windows.Forms.BindingSource bsUserListTo;
        private DevExpress.XtraEditors.CheckEdit chkRefreshAllCust;
        private DevExpress.XtraEditors.SimpleButton btnMoveToSalesPerson;
        private DevExpress.XtraGrid.Columns.GridColumn ColTotalInvoice;
        private DevExpress.XtraBars.PopupMenu pumContact;
        private DevExpress.XtraBars.BarButtonItem bbtnContactCust;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.Columns.GridColumn colLastContactDate;
        private DevExpress.XtraEditors.PanelControl pnlDGTB;
        private DevExpress.XtraEditors.CheckEdit chkFirearmsSoldNotDisp;
        private DevExpress.XtraEditors.CheckEdit chkGTBEnabled;
        private DevExpress.XtraGrid.Views.Card.CardView cardView2;
        private DevExpress.XtraGrid.Columns.GridColumn colInvDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colItemCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colRegisterNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colMake;
        private DevExpress.XtraGrid.Columns.GridColumn colModel;
        private DevExpress.XtraGrid.Columns.GridColumn colLicenseStatus;
        private DevExpress.XtraGrid.Views.Card.CardView cardView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        /// <summary>
        /// Its item order (All, Approved, No Application, Refused, Other) must stay aligned with
        /// the switch in rgLicenseStatus_SelectedIndexChanged.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rgLicenseStatus;
        private DevExpress.XtraEditors.TextEdit txtFilterString;
        private DevExpress.XtraEditors.LabelControl lblFilterBy;
        private DevExpress.XtraGrid.Columns.GridColumn colFARegID;
        private DevExpress.XtraBars.BarButtonItem bbtnViewFA;
        /// <summary>
        /// Export CSV button; its click handler is simpleButton1_Click.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.CheckEdit chkAllUsers;
        private DevExpress.XtraEditors.PanelControl pnlDT;
        private DevExpress.XtraEditors.PanelControl pnlGTBFilter;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.DateEdit deFromDate;
    }
}
