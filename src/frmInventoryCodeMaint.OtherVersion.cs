/*
 * Runs a maintenance screen for three inventory code categories, chosen by index 0, 1 or 2
 * (groups, types, brands) and held in LastIndex. LoadData and the radio handler fill one binding
 * source that feeds both the list box and the search lookup. They also set CodeGroup to the Codes
 * table type for that category, and the other handlers read LastIndex and CodeGroup.
 * Double-clicking an entry hosts an editor control in the right panel, and removing that control
 * reloads the list. The lookup refresh runs on a BackgroundWorker that deletes code and link rows
 * and rebuilds them from non-discontinued inventory; its completion handler then shows any error
 * and reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmInventoryCodeMaint : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Category flags set together with LastIndex: after LoadData or a radio change with index
        /// 0, 1 or 2, exactly one of the three is true, and any other index leaves them unchanged.
        /// </summary>
        private bool IsGroup;
        private bool IsType;
        private bool IsBrand;

        /// <summary>
        /// Editor controls for the right panel. They are created here so the ControlRemoved handler
        /// can dispose them even before any double-click, which replaces them with new instances.
        /// The GB control serves indexes 0 and 2, and the other serves index 1.
        /// </summary>
        private ctrlMaintainCodesGB CodeMaintCTL = new ctrlMaintainCodesGB();
        private ctrlMaintainCodes CodesCTL = new ctrlMaintainCodes();

        /// <summary>
        /// Value of the list entry last double-clicked, passed to the editor control as its code.
        /// </summary>
        public string ItemName;
        /// <summary>
        /// Codes table type for the current category: InventoryGroup for 0, InventoryType for 1,
        /// InventoryCategory for 2, passed to the editor control on double-click.
        /// </summary>
        public string CodeGroup;

        /// <summary>
        /// Selected category index, 0 to 2, starting at 0. Load calls LoadData, so a value set
        /// before the form is shown picks the starting list; the radio handler overwrites it on
        /// each change.
        /// </summary>
        public int LastIndex;

        public frmInventoryCodeMaint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Close button: disposes the form, which runs the designer Dispose override for the
        /// components container, then calls Close.
        /// </summary>
        private void btncc_Click(object sender, EventArgs e)
        {
            Dispose();
            Close();
        }

        /// <summary>
        /// Fills the list for the current LastIndex as soon as the form loads.
        /// </summary>
        private void frmInventoryCodeMaint_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// List currently behind bsGTB; each load replaces it with a new list from the data library
        /// rather than editing it in place.
        /// </summary>
        List<MelvinixDataLib.InventoryDLLINQ.GTBList> GTBLst = new List<MelvinixDataLib.InventoryDLLINQ.GTBList>();

        /// <summary>
        /// Rebinds the list and lookup for the category in LastIndex and sets CodeGroup. It runs on
        /// load, after New, after a panel control is removed, after Refresh and when the lookup
        /// rebuild completes. An index outside 0 to 2 changes no binding but still resets the
        /// lookup selection.
        /// </summary>
        public void LoadData()
        {
            switch (LastIndex)
            {
                case 0:
                    IsGroup = true;
                    IsType = false;
                    IsBrand = false;

                    // Display and value both use the Groups property, so SelectedValue on
                    // double-click is the group text itself.
                    lstCodes.DisplayMember = "Groups";
                    lstCodes.ValueMember = "Groups";

                    // Assigning the new list to bsGTB updates both lstCodes and lueSearch, which
                    // share it as their data source.
                    GTBLst = MelvinixDataLib.InventoryDLLINQ.GetGroupListAll();

                    bsGTB.DataSource = GTBLst;

                    // Lookup columns were added in the order Groups, Types, Brands, so index 0 is
                    // Groups; only the active category's column is shown.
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

                    // For index 1 the list shows Types and CodeGroup becomes InventoryType, so
                    // double-clicking a type sends its text with InventoryType to the editor.
                    lstCodes.DisplayMember = "Types";
                    lstCodes.ValueMember = "Types";

                    GTBLst = MelvinixDataLib.InventoryDLLINQ.GetTypeList();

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

                    // The Brands column maps to the InventoryCategory code type, not to a brand
                    // type.
                    lstCodes.DisplayMember = "Brands";
                    lstCodes.ValueMember = "Brands";

                    GTBLst = MelvinixDataLib.InventoryDLLINQ.GetBrandList();

                    bsGTB.DataSource = GTBLst;

                    lueSearch.Properties.Columns[0].Visible = false;
                    lueSearch.Properties.Columns[1].Visible = false;
                    lueSearch.Properties.Columns[2].Visible = true;

                    lueSearch.Properties.DisplayMember = "Brands";
                    lueSearch.Properties.ValueMember = "Brands";

                    CodeGroup = "InventoryCategory";

                    break;
            }

            // Selects the first row of the new list in the lookup; this step runs whatever the
            // index.
            lueSearch.ItemIndex = 0;
        }

        /// <summary>
        /// Same category switch as LoadData, but it first stores the radio's SelectedIndex in
        /// LastIndex and does not reset the lookup selection. A change to one switch needs the same
        /// change in the other to keep them alike.
        /// </summary>
        private void rGroupFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.RadioGroup rgrp = sender as DevExpress.XtraEditors.RadioGroup;

            LastIndex = rgrp.SelectedIndex;

            switch (LastIndex)
            {
                case 0:
                    IsGroup = true;
                    IsType = false;
                    IsBrand = false;

                    lstCodes.DisplayMember = "Groups";
                    lstCodes.ValueMember = "Groups";

                    GTBLst = MelvinixDataLib.InventoryDLLINQ.GetGroupListAll();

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

                    GTBLst = MelvinixDataLib.InventoryDLLINQ.GetTypeList();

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

                    GTBLst = MelvinixDataLib.InventoryDLLINQ.GetBrandList();

                    bsGTB.DataSource = GTBLst;

                    lueSearch.Properties.Columns[0].Visible = false;
                    lueSearch.Properties.Columns[1].Visible = false;
                    lueSearch.Properties.Columns[2].Visible = true;

                    lueSearch.Properties.DisplayMember = "Brands";
                    lueSearch.Properties.ValueMember = "Brands";

                    CodeGroup = "InventoryCategory";

                    break;
            }
        }

        /// <summary>
        /// Opens the editor for the double-clicked entry in the right panel. SelectedValue is read
        /// first because removing the old editor raises ControlRemoved, which calls LoadData and
        /// rebinds the list.
        /// </summary>
        private void lstCodes_DoubleClick(object sender, EventArgs e)
        {
            object selectedCode = lstCodes.SelectedValue;
            // Each removal raises pnlControls_ControlRemoved, which disposes both editor fields
            // and reloads the list before the new editor is added.
            for (int i = 0; i < pnlControls.Controls.Count; i++)
            {
                pnlControls.Controls.RemoveAt(i);
            }

            // Null when the list is empty or nothing is selected, and then the panel is left
            // empty.
            if (selectedCode != null)
            {
                ItemName = selectedCode.ToString();

                switch (LastIndex)
                {
                    // Indexes 0 and 2 both use the GB editor through InvCode and CodeType, and
                    // index 1 uses the other editor through ThisCode and CodeGroup. For example,
                    // double-clicking a brand passes its text with CodeType InventoryCategory.
                    case 0:
                        CodeMaintCTL = new ctrlMaintainCodesGB();
                        // Fill docking makes the editor take the whole right pane.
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
                }
            }
        }

        /// <summary>
        /// Opens the add dialog with the code type for the current category, then reloads so that a
        /// new code appears. For an index outside 0 to 2 the dialog's CodeType is left as is.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            frmAddCodes frmAC = new frmAddCodes();

            switch (LastIndex)
            {
                case 0:
                    frmAC.CodeType = "InventoryGroup";
                    break;
                case 1:
                    frmAC.CodeType = "InventoryType";
                    break;
                case 2:
                    frmAC.CodeType = "InventoryCategory";
                    break;
            }

            // ShowDialog blocks until the dialog closes, so LoadData runs only after any add is
            // done.
            frmAC.ShowDialog();

            LoadData();
        }

        /// <summary>
        /// Runs whenever a control leaves the right panel, including the removals in the
        /// double-click handler. It disposes both editor fields, removes remaining controls and
        /// reloads the list; removals made here raise this same handler again.
        /// </summary>
        private void pnlControls_ControlRemoved(object sender, ControlEventArgs e)
        {
            CodesCTL.Dispose();
            CodeMaintCTL.Dispose();

            for (int i = 0; i < pnlControls.Controls.Count; i++)
            {
                pnlControls.Controls.RemoveAt(i);
            }

            LoadData();
        }

        /// <summary>
        /// When the search dropdown closes on a non-empty value, selects the list entry with that
        /// value member and scrolls it into view. For example, picking a group in the lookup
        /// selects that group in lstCodes.
        /// </summary>
        private void lueSearch_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (lueSearch.EditValue != null)
            {
                string _mySelValue = lueSearch.EditValue.ToString();

                // An empty value, as set in the designer, is skipped and the list selection stays
                // unchanged.
                if (_mySelValue != "")
                {
                    lstCodes.SelectedValue = lueSearch.EditValue.ToString();

                    int li = lstCodes.SelectedIndex;
                    int li2 = lstCodes.TopIndex;

                    // Setting TopIndex to the selected index makes the found entry the first
                    // visible row.
                    lstCodes.TopIndex = li;
                }
            }
        }

        /// <summary>
        /// Runs the data library's delete step on codes and then rebinds the list.
        /// </summary>
        private void btnRefreshList_Click(object sender, EventArgs e)
        {
            MelvinixDataLib.InventoryDL.DeleteFromCodesISNULL();

            LoadData();
        }

        /// <summary>
        /// Asks for confirmation, then starts the rebuild on the background worker. The button
        /// stays disabled and the progress panel visible until RunWorkerCompleted restores them.
        /// </summary>
        private void btnRefreshLookup_Click(object sender, EventArgs e)
        {
            DialogResult dlgr = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Refresh Lookup Lists?", "Refresh", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (dlgr == DialogResult.Yes)
            {
                // RunWorkerAsync throws InvalidOperationException when the worker is already
                // running, so no second start is made while it is busy.
                if (!bgwRefreshLookUps.IsBusy)
                {
                    btnRefreshLookup.Enabled = false;

                    pgpUpdateLookUps.Visible = true;

                    // Start the asynchronous operation.
                    bgwRefreshLookUps.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Print List previews a report of all groups, types or brands for the current index, each
        /// built from its own data-library list bound to the report's bsData.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            switch (LastIndex)
            {
                case 0:

                    List<MelvinixDataLib.InventoryDLLINQ.GroupList> GroupLst = new List<MelvinixDataLib.InventoryDLLINQ.GroupList>();

                    GroupLst = MelvinixDataLib.InventoryDLLINQ.GetAllGroups();

                    MelvinixReports.Reports.rptGroupList rptGroup = new MelvinixReports.Reports.rptGroupList();

                    rptGroup.bsData.DataSource = GroupLst;

                    DevExpress.XtraReports.UI.ReportPrintTool prt = new DevExpress.XtraReports.UI.ReportPrintTool(rptGroup);

                    // ShowPreviewDialog is modal, so the print tool is disposed only after the
                    // preview closes.
                    prt.ShowPreviewDialog();
                    prt.Dispose();

                    break;
                case 1:

                    List<MelvinixDataLib.InventoryDLLINQ.TypeList> TypeLst = new List<MelvinixDataLib.InventoryDLLINQ.TypeList>();

                    TypeLst = MelvinixDataLib.InventoryDLLINQ.GetAllTypes();

                    MelvinixReports.Reports.rptTypesList rptType = new MelvinixReports.Reports.rptTypesList();

                    rptType.bsData.DataSource = TypeLst;

                    DevExpress.XtraReports.UI.ReportPrintTool prt2 = new DevExpress.XtraReports.UI.ReportPrintTool(rptType);
                    prt2.ShowPreviewDialog();
                    prt2.Dispose();

                    break;
                case 2:

                    List<MelvinixDataLib.InventoryDLLINQ.BrandList> BrandLst = new List<MelvinixDataLib.InventoryDLLINQ.BrandList>();

                    BrandLst = MelvinixDataLib.InventoryDLLINQ.GetAllBrands();

                    MelvinixReports.Reports.rptBrandsList rptBrand = new MelvinixReports.Reports.rptBrandsList();

                    rptBrand.bsData.DataSource = BrandLst;

                    DevExpress.XtraReports.UI.ReportPrintTool prt3 = new DevExpress.XtraReports.UI.ReportPrintTool(rptBrand);
                    prt3.ShowPreviewDialog();
                    prt3.Dispose();

                    break;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, away from the form's controls; RefreshLookups reads only
        /// LastIndex from the form.
        /// </summary>
        private void bgwRefreshLookUps_DoWork(object sender, DoWorkEventArgs e)
        {
            // Get the BackgroundWorker that raised this event.
            BackgroundWorker worker = sender as BackgroundWorker;

            // Assign the result of the computation
            // to the Result property of the DoWorkEventArgs
            // object. This is will be available to the 
            // RunWorkerCompleted eventhandler.
            e.Result = RefreshLookups(worker, e);
        }

        /// <summary>
        /// Rebuilds code rows for the category in LastIndex from inventory that is not
        /// discontinued, and returns k, which stays 0. Each case first deletes the rows it is about
        /// to regenerate, then inserts one row per distinct value. A failure on one item is
        /// recorded and the loop goes on, so one bad item does not stop the rest.
        /// </summary>
        private long RefreshLookups(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long k = 0;

            // Check for a pending cancelation request. If none is found,
            // do the next step in the task.
            if (worker.CancellationPending)
            {
                // Set the e.Cancel flag so that the WorkerCompleted event
                // knows that the process was cancelled.
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // Holds the first exception from any item; later ones are dropped.
                    Exception rebuildError = null;
                    switch (LastIndex)
                    {
                        case 0:

                            // Group rebuild: clears every group-type link and every InventoryGroup
                            // code, active or not, before inserting again.
                            MelvinixDataLib.MelvinixDataContext odx = new MelvinixDataLib.MelvinixDataContext();

                            odx.ExecuteCommand("DELETE FROM CodeLinksGT");

                            odx.ExecuteCommand("DELETE FROM Codes WHERE CodeType = 'InventoryGroup'");

                            // Distinct upper-cased group names, so Tools and TOOLS become one
                            // entry. The name is not trimmed here, though the comparisons below
                            // trim.
                            List<string> GroupList = odx.Inventories.Where(x => x.Discontinued == false).Select(x => x.InventoryGroup.ToUpper()).Distinct().ToList();

                            foreach (var item in GroupList)
                            {
                                try
                                {
                                    // Warehouses stocking at least one non-discontinued part of
                                    // this group, found by joining inventory to warehouse rows on
                                    // PartNumber.
                                    var GroupListWH =
                                        odx
                                            .Inventories
                                            .Where(x => x.InventoryGroup.ToUpper() == item && x.Discontinued == false)
                                            .Join(
                                                odx.InventoryWarehouses,
                                                Inv => Inv.PartNumber,
                                                InvW => InvW.PartNumber,
                                                (INV, BRINV) => new { INV, BRINV }
                                            )
                                            .Select(x => x.BRINV.WareHouse)
                                            .Distinct()
                                            .ToList();

                                    foreach (var WHitem in GroupListWH)
                                    {
                                        // One InventoryGroup code per group and warehouse pair,
                                        // with Code1 as the group and CodeText as the warehouse,
                                        // compared ignoring case and outer spaces. A group stocked
                                        // in warehouses A and B gets two rows, with CodeText A and
                                        // B.
                                        if (!odx.Codes.Any(x => x.CodeType == "InventoryGroup" && x.Code1.ToUpper() == item.ToUpper() && x.CodeText.ToUpper().Trim() == WHitem.ToUpper().Trim()))
                                        {
                                            // New codes are active, with zero numbers and None
                                            // link values; ModDate is stored as the current date
                                            // in the culture's short date format.
                                            var addCode = new MelvinixDataLib.Code
                                            {
                                                Active = true,
                                                Code1 = item.ToUpper(),
                                                CodeNo1 = "0",
                                                CodeNo2 = "0",
                                                CodeNo3 = "0",
                                                CodeText = WHitem.ToUpper().Trim(),
                                                CodeType = "InventoryGroup",
                                                CoreListTarget = 0,
                                                LinkGroup = "None",
                                                ModDate = DateTime.Now.ToShortDateString(),
                                                WebLinkID = "None"
                                            };

                                            odx.Codes.InsertOnSubmit(addCode);
                                            // Submitted row by row, so the existence check for the
                                            // next warehouse sees this insert.
                                            odx.SubmitChanges();
                                        }
                                    }

                                    // Distinct upper-cased inventory types within this group.
                                    var GroupListTB =
                                        odx
                                            .Inventories
                                            .Where(x => x.InventoryGroup.ToUpper().Trim() == item.ToUpper().Trim() && x.Discontinued == false)
                                            .Select(x => x.InventoryType.ToUpper())
                                            .Distinct()
                                            .ToList();

                                    foreach (string ListItem in GroupListTB)
                                    {
                                        // All links were deleted at the start, so each group and
                                        // type pair is inserted without checking for an existing
                                        // row.
                                        var addGT = new MelvinixDataLib.CodeLinksGT()
                                        {
                                            InventoryGroup = item.ToUpper().Trim(),
                                            InventoryType = ListItem.ToUpper().Trim()
                                        };

                                        odx.CodeLinksGTs.InsertOnSubmit(addGT);
                                        odx.SubmitChanges();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Keeps the first failure and moves on to the next group.
                                    if (rebuildError == null) rebuildError = ex;
                                }

                            }

                            break;
                        case 1:

                            // Type rebuild: clears every type-brand link but only inactive type
                            // and category codes; active codes remain and are matched below.
                            MelvinixDataLib.MelvinixDataContext odx2 = new MelvinixDataLib.MelvinixDataContext();

                            odx2.ExecuteCommand("DELETE FROM CodeLinksTB");

                            odx2.ExecuteCommand("DELETE FROM Codes WHERE CodeType = 'InventoryType' AND Active = 0");

                            odx2.ExecuteCommand("DELETE FROM Codes WHERE CodeType = 'InventoryCategory' AND Active = 0");

                            // Distinct upper-cased type names of non-discontinued inventory.
                            List<string> TypeList = odx2.Inventories.Where(x => x.Discontinued == false).Select(x => x.InventoryType.ToUpper()).Distinct().ToList();

                            foreach (var item in TypeList)
                            {
                                try
                                {

                                    // Distinct upper-cased categories used with this type, each
                                    // becoming one CodeLinksTB row.
                                    List<string> TypeListBrands =
                                        odx2
                                            .Inventories
                                            .Where(x => x.InventoryType.ToUpper().Trim() == item.ToUpper().Trim() && x.Discontinued == false)
                                            .Select(x => x.InventoryCategory.ToUpper())
                                            .Distinct()
                                            .ToList();

                                    foreach (string ListItem in TypeListBrands)
                                    {
                                        try
                                        {
                                            // A new context for each insert means a failed insert
                                            // is not still pending when the next SubmitChanges
                                            // runs.
                                            odx2 = new MelvinixDataLib.MelvinixDataContext();

                                            var addTB = new MelvinixDataLib.CodeLinksTB()
                                            {
                                                InventoryBrand = ListItem.ToUpper().Trim(),
                                                InventoryType = item.ToUpper().Trim()
                                            };

                                            odx2.CodeLinksTBs.InsertOnSubmit(addTB);
                                            odx2.SubmitChanges();
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failed link insert is recorded and the next
                                            // category is tried.
                                            if (rebuildError == null) rebuildError = ex;
                                        }

                                    }

                                    // Adds the type to Codes only if no InventoryType code with
                                    // the same name exists, ignoring case; its CodeText is NONE.
                                    if (!odx2.Codes.Any(x => x.CodeType == "InventoryType" && x.Code1.ToUpper() == item.ToUpper()))
                                    {
                                        odx2 = new MelvinixDataLib.MelvinixDataContext();

                                        var addCode = new MelvinixDataLib.Code
                                        {
                                            Active = true,
                                            Code1 = (item.ToUpper()),
                                            CodeNo1 = "0",
                                            CodeNo2 = "0",
                                            CodeNo3 = "0",
                                            CodeText = "NONE",
                                            CodeType = "InventoryType",
                                            CoreListTarget = 0,
                                            LinkGroup = "None",
                                            ModDate = DateTime.Now.ToShortDateString(),
                                            WebLinkID = "None"
                                        };

                                        odx2.Codes.InsertOnSubmit(addCode);
                                        odx2.SubmitChanges();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (rebuildError == null) rebuildError = ex;
                                }
                            }

                            // Second pass over categories, adding an InventoryCategory code for
                            // each one not yet present. It queries through whichever context odx2
                            // last refers to, and each query reads the database.
                            List<string> BrandList = odx2.Inventories.Where(x => x.Discontinued == false).Select(x => x.InventoryCategory.ToUpper()).Distinct().ToList();

                            foreach (var item in BrandList)
                            {
                                try
                                {
                                    if (!odx2.Codes.Any(x => x.CodeType == "InventoryCategory" && x.Code1.ToUpper() == item.ToUpper()))
                                    {
                                        odx2 = new MelvinixDataLib.MelvinixDataContext();

                                        var addCode = new MelvinixDataLib.Code
                                        {
                                            Active = true,
                                            Code1 = (item.ToUpper()),
                                            CodeNo1 = "0",
                                            CodeNo2 = "0",
                                            CodeNo3 = "0",
                                            CodeText = "NONE",
                                            CodeType = "InventoryCategory",
                                            CoreListTarget = 0,
                                            LinkGroup = "None",
                                            ModDate = DateTime.Now.ToShortDateString(),
                                            WebLinkID = "None"
                                        };

                                        odx2.Codes.InsertOnSubmit(addCode);
                                        odx2.SubmitChanges();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (rebuildError == null) rebuildError = ex;
                                }
                            }

                            break;
                        case 2:

                            // Same rebuild as index 1: type-brand links, missing type codes and
                            // missing category codes.
                            MelvinixDataLib.MelvinixDataContext odx3 = new MelvinixDataLib.MelvinixDataContext();

                            odx3.ExecuteCommand("DELETE FROM CodeLinksTB");

                            odx3.ExecuteCommand("DELETE FROM Codes WHERE CodeType = 'InventoryType' AND Active = 0");

                            odx3.ExecuteCommand("DELETE FROM Codes WHERE CodeType = 'InventoryCategory' AND Active = 0");

                            List<string> TypeList2 = odx3.Inventories.Where(x => x.Discontinued == false).Select(x => x.InventoryType.ToUpper()).Distinct().ToList();

                            foreach (var item in TypeList2)
                            {
                                try
                                {

                                    List<string> TypeListBrands =
                                        odx3
                                            .Inventories
                                            .Where(x => x.InventoryType.ToUpper().Trim() == item.ToUpper().Trim() && x.Discontinued == false)
                                            .Select(x => x.InventoryCategory.ToUpper())
                                            .Distinct()
                                            .ToList();

                                    foreach (string ListItem in TypeListBrands)
                                    {
                                        try
                                        {
                                            odx3 = new MelvinixDataLib.MelvinixDataContext();

                                            var addTB = new MelvinixDataLib.CodeLinksTB()
                                            {
                                                InventoryBrand = ListItem.ToUpper().Trim(),
                                                InventoryType = item.ToUpper().Trim()
                                            };

                                            odx3.CodeLinksTBs.InsertOnSubmit(addTB);
                                            odx3.SubmitChanges();
                                        }
                                        catch (Exception ex)
                                        {
                                            if (rebuildError == null) rebuildError = ex;
                                        }

                                    }

                                    if (!odx3.Codes.Any(x => x.CodeType == "InventoryType" && x.Code1.ToUpper() == item.ToUpper()))
                                    {
                                        odx3 = new MelvinixDataLib.MelvinixDataContext();

                                        var addCode = new MelvinixDataLib.Code
                                        {
                                            Active = true,
                                            Code1 = (item.ToUpper()),
                                            CodeNo1 = "0",
                                            CodeNo2 = "0",
                                            CodeNo3 = "0",
                                            CodeText = "NONE",
                                            CodeType = "InventoryType",
                                            CoreListTarget = 0,
                                            LinkGroup = "None",
                                            ModDate = DateTime.Now.ToShortDateString(),
                                            WebLinkID = "None"
                                        };

                                        odx3.Codes.InsertOnSubmit(addCode);
                                        odx3.SubmitChanges();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (rebuildError == null) rebuildError = ex;
                                }
                            }

                            List<string> BrandList2 = odx3.Inventories.Where(x => x.Discontinued == false).Select(x => x.InventoryCategory.ToUpper()).Distinct().ToList();

                            foreach (var item in BrandList2)
                            {
                                try
                                {
                                    if (!odx3.Codes.Any(x => x.CodeType == "InventoryCategory" && x.Code1.ToUpper() == item.ToUpper()))
                                    {
                                        odx3 = new MelvinixDataLib.MelvinixDataContext();

                                        var addCode = new MelvinixDataLib.Code
                                        {
                                            Active = true,
                                            Code1 = (item.ToUpper()),
                                            CodeNo1 = "0",
                                            CodeNo2 = "0",
                                            CodeNo3 = "0",
                                            CodeText = "NONE",
                                            CodeType = "InventoryCategory",
                                            CoreListTarget = 0,
                                            LinkGroup = "None",
                                            ModDate = DateTime.Now.ToShortDateString(),
                                            WebLinkID = "None"
                                        };

                                        odx3.Codes.InsertOnSubmit(addCode);
                                        odx3.SubmitChanges();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (rebuildError == null) rebuildError = ex;
                                }

                            }

                            break;
                    }
                    if (rebuildError != null) throw rebuildError;
                }
                catch (Exception ex)
                {
                    // Rethrowing puts the exception into RunWorkerCompleted's e.Error instead of
                    // crashing the worker thread. The per-item catches above keep the first
                    // failure, which is thrown once the rest has been rebuilt.
                    throw;
                }
            }

            return k;
        }

        /// <summary>
        /// Runs on the UI thread after the worker ends, whether or not it failed. It restores the
        /// button and progress panel, shows the error message if there is one, and reloads the list
        /// either way.
        /// </summary>
        private void bgwRefreshLookUps_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnRefreshLookup.Enabled = true;
            pgpUpdateLookUps.Visible = false;

            if (e.Error != null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(e.Error.Message, "Refresh", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            LoadData();
        }

        /// <summary>
        /// Previews the group-type list report whatever category is selected, with data from
        /// Inventories.GetGroupTypesList bound to the report's bsData.
        /// </summary>
        private void btnPrintGTList_Click(object sender, EventArgs e)
        {
            List<Inventories.GroupTypeList> GroupLst = new List<Inventories.GroupTypeList>();

            GroupLst = Inventories.GetGroupTypesList();

            MelvinixReports.Reports.rptGroupTypeListNew rptGroup = new MelvinixReports.Reports.rptGroupTypeListNew();

            rptGroup.bsData.DataSource = GroupLst;

            DevExpress.XtraReports.UI.ReportPrintTool prt = new DevExpress.XtraReports.UI.ReportPrintTool(rptGroup);

            prt.ShowPreviewDialog();
            prt.Dispose();
        }
    }
}
