/*
 * Lets the user maintain one of three kinds of inventory code (groups, types or brands), chosen by
 * a radio group whose index is kept in LastIndex and drives every switch in the form. LoadData and
 * the radio handler bind the matching list to the binding source shared by the code list and the
 * search lookup, and set CodeGroup, the code-type string passed on to editors and to the add
 * dialog. Double-clicking a code docks an editor control in the right-hand panel, and removing a
 * control from that panel disposes the cached editors and reloads the list. Print buttons send
 * data-layer lists to report previews. The refresh-lookups button runs RefreshLookups on a
 * BackgroundWorker, which rewrites Codes and link-table rows from non-discontinued stock and then
 * reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MelvinixDataLib;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraWaitForm;

namespace MiraLin
{
    public partial class frmInventoryCodeMaint : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Cached editor instances, replaced on every double-click and disposed by
        /// pnlControls_ControlRemoved; GB is used for groups and brands, the other for types.
        /// </summary>
        ctrlMaintainCodesGB CodeMaintCTL = new ctrlMaintainCodesGB();
        ctrlMaintainCodes CodesCTL = new ctrlMaintainCodes();
        private bool IsGroup;
        private bool IsType;
        private bool IsBrand;

        /// <summary>
        /// Value of the code last double-clicked in lstCodes, as a string; it is handed to the
        /// editor control.
        /// </summary>
        public string ItemName;
        /// <summary>
        /// Code-type string for the current kind ("InventoryGroup", "InventoryType" or
        /// "InventoryCategory"); brands map to "InventoryCategory". It is set by LoadData and the
        /// radio handler.
        /// </summary>
        public string CodeGroup;
        /// <summary>
        /// 0 = groups, 1 = types, 2 = brands, matching the radio item order. It starts at 0, so the
        /// form opens on groups unless a caller sets it before Load.
        /// </summary>
        public int LastIndex;


        /// <summary>
        /// List currently bound to bsGTB; each reload replaces it with a new list rather than
        /// refilling it.
        /// </summary>
        List<InventoryDLLINQ.GTBList> GTBLst = new List<InventoryDLLINQ.GTBList>();
        public frmInventoryCodeMaint()
        {
            InitializeComponent();
        }

        private void btncc_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        private void frmInventoryCodeMaint_Load(object sender, EventArgs e)
        {
            LoadData();
        }


        /// <summary>
        /// Rebinds the list and the lookup for the current LastIndex. It runs on Load, after the
        /// add dialog closes, after editor removal and after the background refresh.
        /// </summary>
        public void LoadData()
        {
            switch (LastIndex)
            {
                case 0:
                    IsGroup = true;
                    IsType = false;
                    IsBrand = false;
                    // lstCodes and lueSearch both take bsGTB as their data source, so both show
                    // the same GTBList rows; only the member name and the visible column select
                    // which property is shown.
                    lstCodes.DisplayMember = "Groups";
                    lstCodes.ValueMember = "Groups";
                    GTBLst = InventoryDLLINQ.GetGroupListAll();
                    bsGTB.DataSource = GTBLst;
                    // The lookup always has three columns (Groups, Types, Brands), and exactly one
                    // is made visible per kind.
                    lueSearch.Properties.Columns[0].Visible = true;
                    lueSearch.Properties.Columns[1].Visible = false;
                    lueSearch.Properties.Columns[2].Visible = false;
                    lueSearch.Properties.DisplayMember = "Groups";
                    lueSearch.Properties.ValueMember = "Groups";

                    CodeGroup = "InventoryGroup";
                    break;
                case 1:
                    IsGroup = false;
                    IsType = true;
                    IsBrand = false;
                    lstCodes.DisplayMember = "Types";
                    lstCodes.ValueMember = "Types";
                    GTBLst = InventoryDLLINQ.GetTypeList();
                    bsGTB.DataSource = GTBLst;
                    lueSearch.Properties.Columns[0].Visible = false;
                    lueSearch.Properties.Columns[1].Visible = true;
                    lueSearch.Properties.Columns[2].Visible = false;
                    lueSearch.Properties.DisplayMember = "Types";
                    lueSearch.Properties.ValueMember = "Types";

                    CodeGroup = "InventoryType";
                    break;
                case 2:
                    IsGroup = false;
                    IsType = false;
                    IsBrand = true;
                    lstCodes.DisplayMember = "Brands";
                    lstCodes.ValueMember = "Brands";
                    GTBLst = InventoryDLLINQ.GetBrandList();
                    bsGTB.DataSource = GTBLst;
                    lueSearch.Properties.Columns[0].Visible = false;
                    lueSearch.Properties.Columns[1].Visible = false;
                    lueSearch.Properties.Columns[2].Visible = true;
                    lueSearch.Properties.DisplayMember = "Brands";
                    lueSearch.Properties.ValueMember = "Brands";

                    // Brands are stored under the "InventoryCategory" code type, not under a brand
                    // type.
                    CodeGroup = "InventoryCategory";
                    break;
                default: break;
            }

            // Selects the first lookup row after every reload, including when LastIndex is out of
            // range and nothing was rebound.
            lueSearch.ItemIndex = 0;

        }
        /// <summary>
        /// Repeats LoadData's switch without the lookup reset, so any change to how a kind is bound
        /// has to be made in both places.
        /// </summary>
        private void rGroupFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the new index first, so every later handler, including the background job,
            // follows the radio selection.
            RadioGroup radioGroup = sender as RadioGroup;
            LastIndex = radioGroup.SelectedIndex;
            switch (LastIndex)
            {
                case 0:
                    IsGroup = true;
                    IsType = false;
                    IsBrand = false;
                    lstCodes.DisplayMember = "Groups";
                    lstCodes.ValueMember = "Groups";
                    GTBLst = InventoryDLLINQ.GetGroupListAll();
                    bsGTB.DataSource = GTBLst;
                    lueSearch.Properties.Columns[0].Visible = true;
                    lueSearch.Properties.Columns[1].Visible = false;
                    lueSearch.Properties.Columns[2].Visible = false;
                    lueSearch.Properties.DisplayMember = "Groups";
                    lueSearch.Properties.ValueMember = "Groups";

                    CodeGroup = "InventoryGroup";
                    break;
                case 1:
                    IsGroup = false;
                    IsType = true;
                    IsBrand = false;
                    lstCodes.DisplayMember = "Types";
                    lstCodes.ValueMember = "Types";
                    GTBLst = InventoryDLLINQ.GetTypeList();
                    bsGTB.DataSource = GTBLst;
                    lueSearch.Properties.Columns[0].Visible = false;
                    lueSearch.Properties.Columns[1].Visible = true;
                    lueSearch.Properties.Columns[2].Visible = false;
                    lueSearch.Properties.DisplayMember = "Types";
                    lueSearch.Properties.ValueMember = "Types";

                    CodeGroup = "InventoryType";
                    break;
                case 2:
                    IsGroup = false;
                    IsType = false;
                    IsBrand = true;
                    lstCodes.DisplayMember = "Brands";
                    lstCodes.ValueMember = "Brands";
                    GTBLst = InventoryDLLINQ.GetBrandList();
                    bsGTB.DataSource = GTBLst;
                    lueSearch.Properties.Columns[0].Visible = false;
                    lueSearch.Properties.Columns[1].Visible = false;
                    lueSearch.Properties.Columns[2].Visible = true;
                    lueSearch.Properties.DisplayMember = "Brands";
                    lueSearch.Properties.ValueMember = "Brands";

                    CodeGroup = "InventoryCategory";
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Clears the editor panel and docks a new editor for the double-clicked code. Each removal
        /// raises pnlControls_ControlRemoved, which disposes the cached editors and calls LoadData.
        /// </summary>
        private void lstCodes_DoubleClick(object sender, EventArgs e)
        {
            object selectedCode = lstCodes.SelectedValue;
            for (int i = 0; i < pnlControls.Controls.Count; i++)
            {
                pnlControls.Controls.RemoveAt(i);
            }
            // Nothing is opened when no code is selected, but the panel has already been cleared.
            if (selectedCode != null)
            {
                ItemName = selectedCode.ToString();
                switch (LastIndex)
                {
                    // Groups and brands share ctrlMaintainCodesGB and receive the code through
                    // InvCode and CodeType; types use ctrlMaintainCodes with ThisCode and
                    // CodeGroup. Both get the CodeGroup string set by the last reload.
                    case 0:

                        CodeMaintCTL = new ctrlMaintainCodesGB();
                        CodeMaintCTL.Dock = DockStyle.Fill;
                        CodeMaintCTL.InvCode = ItemName;
                        CodeMaintCTL.CodeType = CodeGroup;
                        pnlControls.Controls.Add(CodeMaintCTL);
                        break;
                    case 1:
                        CodesCTL = new ctrlMaintainCodes();
                        CodesCTL.Dock = DockStyle.Fill;
                        CodesCTL.ThisCode = ItemName;
                        CodesCTL.CodeGroup = CodeGroup;
                        pnlControls.Controls.Add(CodesCTL);
                        break;
                    case 2:
                        CodeMaintCTL = new ctrlMaintainCodesGB();
                        CodeMaintCTL.Dock = DockStyle.Fill;
                        CodeMaintCTL.InvCode = ItemName;
                        CodeMaintCTL.CodeType = CodeGroup;
                        pnlControls.Controls.Add(CodeMaintCTL);
                        break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// Opens the add dialog for the current kind. CodeType stays unset if LastIndex is outside
        /// 0 to 2.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            frmAddCodes a = new frmAddCodes();
            switch (LastIndex)
            {
                case 0:
                    a.CodeType = "InventoryGroup";
                    break;
                case 1:
                    a.CodeType = "InventoryType";
                    break;
                case 2:
                    a.CodeType = "InventoryCategory";
                    break;
                default:
                    break;
            }
            // ShowDialog blocks until the dialog closes, so LoadData runs afterwards and shows any
            // code just added.
            a.ShowDialog();
            LoadData();

        }

        /// <summary>
        /// Raised once for every control removed from pnlControls.
        /// </summary>
        private void pnlControls_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Disposes both cached editors whichever one was in the panel; the unused one may be
            // the instance created with the form.
            CodesCTL.Dispose();
            CodeMaintCTL.Dispose();
            // Removing a child here raises this same event again, so the handler re-enters for
            // each remaining control, and each pass calls LoadData.
            for (int i = 0; i < pnlControls.Controls.Count; i++)
            {
                pnlControls.Controls.RemoveAt(i);
            }
            LoadData();
        }

        /// <summary>
        /// When the lookup popup closes on a non-empty value, selects the same code in lstCodes and
        /// scrolls it to the top.
        /// </summary>
        private void lueSearch_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (lueSearch.EditValue != null)
            {
                if (lueSearch.EditValue.ToString() != "")
                {
                    // Selects by value, which matches the member configured for the current kind,
                    // for example "Groups".
                    lstCodes.SelectedValue = lueSearch.EditValue.ToString();

                    int Mark = lstCodes.SelectedIndex;
                    int cTop = lstCodes.TopIndex;

                    // Setting TopIndex to the selected index puts the found code on the first
                    // visible row of the list.
                    lstCodes.TopIndex = Mark;
                }
            }
        }

        /// <summary>
        /// Runs InventoryDL.DeleteFromCodesISNULL on the database and then rebinds the list for the
        /// current kind.
        /// </summary>
        private void btnRefreshList_Click(object sender, EventArgs e)
        {
            InventoryDL.DeleteFromCodesISNULL();
            LoadData();
        }

        /// <summary>
        /// Asks for confirmation, then starts the background rebuild for the current kind.
        /// </summary>
        private void btnRefreshLookup_Click(object sender, EventArgs e)
        {
            DialogResult UpdateDR = XtraMessageBox.Show("Continue to Refresh Lookup Lists?", "Refresh", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (UpdateDR == DialogResult.Yes)
            {
                // RunWorkerAsync throws InvalidOperationException while the worker is running, so
                // a second start is skipped.
                if (!bgwRefreshLookUps.IsBusy)
                {
                    // Disables the button and shows the progress panel; RunWorkerCompleted
                    // reverses both.
                    btnRefreshLookup.Enabled = false;
                    pgpUpdateLookUps.Visible = true;
                    bgwRefreshLookUps.RunWorkerAsync();
                }
            }



        }

        /// <summary>
        /// "Print List": loads the full list for the current kind, binds it to the report's bsData
        /// and shows a modal preview.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            switch (LastIndex)
            {
                case 0:
                    List<InventoryDLLINQ.GroupList> GroupList = new List<InventoryDLLINQ.GroupList>();
                    GroupList = InventoryDLLINQ.GetAllGroups();


                    MelvinixReports.Reports.rptGroupList rptGroupList = new MelvinixReports.Reports.rptGroupList();
                    rptGroupList.bsData.DataSource = GroupList;

                    ReportPrintTool tool = new ReportPrintTool(rptGroupList, false);
                    tool.ShowPreviewDialog();
                    // ShowPreviewDialog is modal, so the tool is disposed only after the preview
                    // is closed.
                    tool.Dispose();
                    break;
                case 1:
                    List<InventoryDLLINQ.TypeList> TypeList = new List<InventoryDLLINQ.TypeList>();
                    TypeList = InventoryDLLINQ.GetAllTypes();

                    MelvinixReports.Reports.rptTypesList rptTypeList = new MelvinixReports.Reports.rptTypesList();
                    rptTypeList.bsData.DataSource = TypeList;

                    ReportPrintTool Rtool = new ReportPrintTool(rptTypeList, false);
                    Rtool.ShowPreviewDialog();
                    Rtool.Dispose();
                    break;
                case 2:
                    List<InventoryDLLINQ.BrandList> BrandList = new List<InventoryDLLINQ.BrandList>();
                    BrandList = InventoryDLLINQ.GetAllBrands();

                    MelvinixReports.Reports.rptBrandsList rptBrandList = new MelvinixReports.Reports.rptBrandsList();
                    rptBrandList.bsData.DataSource = BrandList;

                    ReportPrintTool Btool = new ReportPrintTool(rptBrandList, false);
                    Btool.ShowPreviewDialog();
                    Btool.Dispose();
                    break;
                default: break;
            }

        }

        /// <summary>
        /// Runs on a thread-pool thread. The value returned by RefreshLookups becomes e.Result for
        /// RunWorkerCompleted.
        /// </summary>
        private void bgwRefreshLookUps_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var worker = sender as System.ComponentModel.BackgroundWorker;
            e.Result = RefreshLookups(worker, e);
        }


        /// <summary>
        /// Rebuilds lookup rows for the kind in LastIndex, read when the worker runs. Only cases 0
        /// and 2 do any work; with Types selected it returns 0 and changes nothing.
        /// </summary>
        private long RefreshLookups(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
            // Never reassigned, so the result is always 0.
            long LogID = 0;
            // Cancellation is checked only once, before any database work starts.
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {

                    Exception rebuildError = null;
                    switch (LastIndex)
                    {
                        #region gROUP

                        case 0: //'//Group
                                MelvinixDataContext TempEdit = new MelvinixDataContext();
                                // Both deletes run at once as raw SQL, so all group-type links and
                                // all InventoryGroup codes, active or not, are gone before
                                // rebuilding. A failure later leaves them only partly rebuilt.
                                TempEdit.ExecuteCommand("DELETE FROM CodeLinksGT");
                                TempEdit.ExecuteCommand("DELETE FROM Codes WHERE CodeType = 'InventoryGroup'");

                                // One pass per distinct upper-cased group of non-discontinued
                                // stock; for example "tools" and "Tools" collapse into "TOOLS".
                                foreach (var item in (from x in TempEdit.Inventories where x.Discontinued == false select x.InventoryGroup.ToUpper()).Distinct().ToList())
                                {
                                    // An exception for one group skips the rest of that group's
                                    // rows and moves on to the next group.
                                    try
                                    {


                                        // Distinct warehouses that hold parts of this group, found
                                        // by joining stock to InventoryWarehouses on PartNumber.
                                        foreach (var WHitem in (from Inv in TempEdit.Inventories
                                                                join InvW in TempEdit.InventoryWarehouses on Inv.PartNumber equals InvW.PartNumber
                                                                where Inv.InventoryGroup.ToUpper() == item && Inv.Discontinued == false
                                                                select new { INV = Inv, BRINV = InvW }).Select(x => x.BRINV.WareHouse).Distinct().ToList())
                                        {


                                            // Distinct runs on raw warehouse values, so "w1" and
                                            // "W1 " both arrive. This check, made after trimming
                                            // and upper-casing, lets only the first insert the
                                            // "W1" row.
                                            if (!TempEdit.Codes.Any(x => x.CodeType == "InventoryGroup" && x.Code1.ToUpper() == item.ToUpper() && x.CodeText.ToUpper().Trim() == WHitem.ToUpper().Trim()))
                                            {
                                                Code C = new Code();
                                                C.Active = true;
                                                C.Code1 = item.ToUpper();
                                                C.CodeNo1 = "0";
                                                C.CodeNo2 = "0";
                                                C.CodeNo3 = "0";
                                                C.CodeText = WHitem.ToUpper().Trim();
                                                C.CodeType = "InventoryGroup";
                                                C.CoreListTarget = 0.0m;
                                                C.LinkGroup = "None";
                                                C.ModDate = DateTime.Now.ToShortDateString();
                                                C.WebLinkID = "None";

                                                TempEdit.Codes.InsertOnSubmit(C);
                                                // Each insert is submitted at once, so the Any check
                                                // above sees rows added earlier in this run.
                                                TempEdit.SubmitChanges();

                                            }
                                        }


                                        // One CodeLinksGT row per distinct type found in this
                                        // group, each saved with its own SubmitChanges.
                                        foreach (string SITE in (from x in TempEdit.Inventories where x.InventoryGroup.ToUpper().Trim() == item.ToUpper().Trim() && x.Discontinued == false select x.InventoryType.ToUpper()).Distinct().ToList())
                                        {
                                            CodeLinksGT CLT = new CodeLinksGT();
                                            CLT.InventoryGroup = item.ToUpper().Trim();
                                            CLT.InventoryType = SITE.ToUpper().Trim();
                                            TempEdit.CodeLinksGTs.InsertOnSubmit(CLT);
                                            TempEdit.SubmitChanges();
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        if (rebuildError == null) rebuildError = ex;
                                    }

                                }
                            break;
                        #endregion


                        #region Brand

                        // Brand rebuild: deletes all type-brand links but only inactive type and
                        // category codes, so active codes survive and are then matched by the Any
                        // checks below.
                        case 2: //'//Brand
                                 TempEdit = new MelvinixDataContext();
                                TempEdit.ExecuteCommand("DELETE FROM CodeLinksTB");
                                TempEdit.ExecuteCommand("DELETE FROM Codes WHERE CodeType = 'InventoryType' AND Active  = 0");
                                TempEdit.ExecuteCommand("DELETE FROM Codes WHERE CodeType = 'InventoryCategory' AND Active  = 0");

                                // Outer pass over distinct upper-cased types of non-discontinued
                                // stock.
                                foreach (var item in (from x in TempEdit.Inventories where x.Discontinued == false select x.InventoryType.ToUpper()).Distinct().ToList())
                                {
                                    try
                                    {

                                        // Each category found under the type becomes a link row,
                                        // with the category stored in InventoryBrand.
                                        foreach (var BRAND in (from x in TempEdit.Inventories where x.InventoryType.ToUpper().Trim() == item.ToUpper().Trim() && x.Discontinued == false select x.InventoryCategory.ToUpper()).Distinct().ToList())
                                        {
                                            try
                                            {
                                                // A fresh context per insert means a row that failed
                                                // to submit is not retried by the next
                                                // SubmitChanges; later queries also run on this
                                                // newest context.
                                                TempEdit = new MelvinixDataContext();

                                                CodeLinksTB CTB = new CodeLinksTB();
                                                CTB.InventoryBrand = BRAND.ToUpper().Trim();
                                                CTB.InventoryType = item.ToUpper().Trim();
                                                TempEdit.CodeLinksTBs.InsertOnSubmit(CTB);
                                                TempEdit.SubmitChanges();
                                            }
                                            catch (System.Exception ex)
                                            {
                                                if (rebuildError == null) rebuildError = ex;
                                            }

                                        }

                                        // Adds a type code only when no InventoryType code with
                                        // that value exists. For example, an active "PUMP"
                                        // survives the delete and is skipped, while a new "VALVE"
                                        // is inserted.
                                        if (!TempEdit.Codes.Any(x => x.CodeType == "InventoryType" && x.Code1.ToUpper() == item.ToUpper()))
                                        {
                                            TempEdit = new MelvinixDataContext();

                                            Code C = new Code();
                                            C.Active = true;
                                            C.Code1 = item.ToUpper();
                                            C.CodeNo1 = "0";
                                            C.CodeNo2 = "0";
                                            C.CodeNo3 = "0";
                                            // New type and category codes are created with the
                                            // text "NONE".
                                            C.CodeText = "NONE";
                                            C.CodeType = "InventoryType";
                                            C.CoreListTarget = 0.0m;
                                            C.LinkGroup = "None";
                                            C.ModDate = DateTime.Now.ToShortDateString();
                                            C.WebLinkID = "None";
                                            TempEdit.Codes.InsertOnSubmit(C);
                                            TempEdit.SubmitChanges();
                                        }



                                    }
                                    catch (System.Exception ex)
                                    {
                                        if (rebuildError == null) rebuildError = ex;
                                    }
                                }

                                // Second pass that adds missing InventoryCategory codes for every
                                // distinct category of non-discontinued stock, whatever its type.
                                foreach (var item in (from x in TempEdit.Inventories where x.Discontinued == false select x.InventoryCategory.ToUpper()).Distinct().ToList())
                                {
                                    try
                                    {

                                        if (!TempEdit.Codes.Any(x => x.CodeType == "InventoryCategory" && x.Code1.ToUpper() == item.ToUpper()))
                                        {
                                            TempEdit = new MelvinixDataContext();

                                            Code C = new Code();
                                            C.Active = true;
                                            C.Code1 = item.ToUpper();
                                            C.CodeNo1 = "0";
                                            C.CodeNo2 = "0";
                                            C.CodeNo3 = "0";
                                            C.CodeText = "NONE";
                                            C.CodeType = "InventoryCategory";
                                            C.CoreListTarget = 0.0m;
                                            C.LinkGroup = "None";
                                            C.ModDate = DateTime.Now.ToShortDateString();
                                            C.WebLinkID = "None";
                                            TempEdit.Codes.InsertOnSubmit(C);
                                            TempEdit.SubmitChanges();
                                        }


                                    }
                                    catch (System.Exception ex)
                                    {
                                        if (rebuildError == null) rebuildError = ex;
                                    }
                                }

                            #endregion

                            break;
                    }
                    if (rebuildError != null) throw rebuildError;
                }
                catch (Exception ex)
                {

                    // Rethrown without losing its stack; BackgroundWorker passes it to
                    // RunWorkerCompleted through e.Error.
                    throw;
                }

            }
            return LogID;
        }

        /// <summary>
        /// Runs back on the UI thread once the job ends, whether it finished, failed or was
        /// cancelled.
        /// </summary>
        private void bgwRefreshLookUps_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            btnRefreshLookup.Enabled = true;
            pgpUpdateLookUps.Visible = false;
            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message, "Refresh", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            LoadData();
        }

        /// <summary>
        /// Prints the group-type list from Inventories.GetGroupTypesList whatever kind is selected.
        /// </summary>
        private void btnPrintGTList_Click(object sender, EventArgs e)
        {
            List<Inventories.GroupTypeList> GTlst = new List<Inventories.GroupTypeList>();
            GTlst = Inventories.GetGroupTypesList();


            MelvinixReports.Reports.rptGroupTypeListNew rpt = new MelvinixReports.Reports.rptGroupTypeListNew();
            rpt.bsData.DataSource = GTlst;
            ReportPrintTool tool = new ReportPrintTool(rpt, false);
            tool.ShowPreviewDialog();
            tool.Dispose();
        }
    }
}
