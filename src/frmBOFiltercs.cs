/*
 * Loads back-order rows into a grid on a BackgroundWorker and filters them by a status radio group
 * and a "by" radio group. The radio groups, the check box and the picker controls only set private
 * fields on the UI thread; btnFilter_Click copies the remaining picker values and starts the
 * worker. LoadBO reads those fields on the worker thread, calls FilterbackOrders and narrows its
 * lines in memory into BOList, which the completion handler binds to the grid. Clicks on the grid
 * track SelectedRow, and the cell buttons use it to open the related back order, item, customer,
 * purchase order, GRV or invoice.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using MelvinixBackorder;
using MiraLin.Classes;
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmBOFiltercs : DevExpress.XtraEditors.XtraForm
    {
        #region Dates
        private DateTime FromDate;
        private DateTime ToDate;
        /// <summary>
        /// Copied from the date picker by btnFilter_Click and read on the worker thread by LoadBO.
        /// </summary>
        private DateTime DateFrom;
        private DateTime DateTo;
        #endregion

        #region Grid
        /// <summary>
        /// Grid row handle kept in step with clicks and focus changes; the cell-button handlers
        /// read their value from this row. It starts at 0.
        /// </summary>
        private int SelectedRow;
        #endregion
        #region Forms
        #endregion
        #region controls
        /// <summary>
        /// Each picker control is created once and reused. DGTB is hosted in pnlDGTB and DTP in
        /// pnlDatePick, while CTL, SL, ITL and UL are swapped into pnlOther by
        /// rgByFilter_SelectedIndexChanged, so a pick made in one of them is still there when it is
        /// shown again.
        /// </summary>
        ctrInvDGTB DGTB = new ctrInvDGTB();
        ctrDTPicker DTP = new ctrDTPicker();
        ctrItemList ITL = new ctrItemList();
        ctrCustomerList CTL = new ctrCustomerList();
        ctrSupplierList SL = new ctrSupplierList();
        ctrUserList UL = new ctrUserList();
        #endregion
        #region Lists
        /// <summary>
        /// Replaced as a whole by LoadBO on the worker and bound to bsBOFilter by
        /// bgwLoadBO_RunWorkerCompleted.
        /// </summary>
        List<MelvinixDataLib.TransactionsDLLinq.BOFilter> BOList = new List<MelvinixDataLib.TransactionsDLLinq.BOFilter>();
        #endregion
        #region StringFilters
        /// <summary>
        /// Public, so it can be set before the form loads; frmBOFiltercs_Load copies it into
        /// SelectedUser for the first query.
        /// </summary>
        public string CurrentUser = "*";
        #endregion
        #region BoolFilters
        /// <summary>
        /// The status flags below are set by rgBOMain_SelectedIndexChanged and the "by" flags by
        /// rgByFilter_SelectedIndexChanged. LoadBO reads All, Ordered, OrderPlaced, GRV, Invoiced,
        /// ByCust, BySupp and ByItem.
        /// </summary>
        private bool Any = true;
        private bool ByCust = false;
        private bool BySupp = false;
        private bool ByInv = false;
        private bool ByItem = false;
        private bool ByUser = false;
        private bool All = true;
        private bool Ordered = false;
        private bool OrderPlaced = false;
        private bool GRV = false;
        private bool Invoiced = false;
        private bool Delivered = false;
        private bool Cancelled = false;
        private bool Closed = false;
        private bool IsInternational = false;
        /// <summary>
        /// The four stock-group values go to the query on every load. They are reset to "*" on each
        /// change of rgByFilter, and only the DGTB combo handlers set them to anything else.
        /// </summary>
        private String Div = "*";
        private String Grp = "*";
        private String Tpe = "*";
        private String Brn = "*";
        /// <summary>
        /// In LoadBO a customer or item of "*", or a supplier of "", matches every line.
        /// </summary>
        private String SelectedCustomer = "";
        private String SelectedSupplier = "";
        private String SelectedItem = "*";
        /// <summary>
        /// Passed to the query upper-cased and trimmed, so it must not be null when the worker
        /// runs.
        /// </summary>
        private String SelectedUser = "";
        private Boolean ByDate = false;
        #endregion

        #region Frm
        public frmBOFiltercs()
        {
            InitializeComponent();
            // The user controls exist before this body runs because they are field initialisers.
            // These Closed handlers copy each dropdown's choice into the matching field as soon as
            // it closes.
            UL.sleUserList.Closed += sleUserList_Closed;
            DGTB.cmbDivisions.Closed += cmbDivisions_Closed;
            DGTB.cmbGroups.Closed += cmbGroups_Closed;
            DGTB.cmbTypes.Closed += cmbTypes_Closed;
            DGTB.cmbBrands.Closed += cmbBrands_Closed;
        }
        #endregion
        #region Buttons
        private void btnClose_Click(object sender, EventArgs e)
        {
            Dispose();
            Close();
        }
        #endregion
        #region Load
        private void frmBOFiltercs_Load(object sender, EventArgs e)
        {
            // clear objects
            for (int x = 0; x < pnlDGTB.Controls.Count; x++)
            {
                pnlDGTB.Controls.RemoveAt(x);
            }
            for (int x = 0; x < pnlDatePick.Controls.Count; x++)
            {
                pnlDatePick.Controls.RemoveAt(x);
            }

            // Add Objects
            DGTB.Dock = DockStyle.Fill;
            pnlDGTB.Controls.Add(DGTB);

            DTP.Dock = DockStyle.Fill;
            pnlDatePick.Controls.Add(DTP);

            // Set Defaults
            rgByFilter.SelectedIndex = 5;
            SelectedUser = CurrentUser;
            // By User does not use the stock-group bar, so it stays collapsed.
            scDGTBMain.Collapsed = true;

            // RunWorkerAsync throws if the worker is already running, so a load still in progress
            // makes the request a no-op.
            if (!bgwLoadBO.IsBusy)
            {
                // Hidden again in bgwLoadBO_RunWorkerCompleted.
                pgpProcessSalesByStoc.Visible = true;
                bgwLoadBO.RunWorkerAsync();
            }
        }
        #endregion
        #region Filter Buttons
        private void btnFilter_Click(object sender, EventArgs e)
        {
            DateFrom = DTP.DateFrom;
            DateTo = DTP.DateTo;
            // Customer and item are read whatever mode is chosen. LoadBO applies them only when
            // ByCust or ByItem is set.
            SelectedCustomer = CTL.sleCustomerList.EditValue.ToString();
            // Trimmed so that a blank supplier compares equal to "" in LoadBO and matches every
            // line.
            SelectedSupplier = SL.SelectedSupplier.Trim();
            SelectedItem = ITL.sleItemList.EditValue.ToString();

            // The dates and the customer, supplier and item picks are copied from the controls on
            // the UI thread just above, because the worker must not touch controls. On the load at
            // form open the dates are still DateTime default values.
            if (!bgwLoadBO.IsBusy)
            {
                pgpProcessSalesByStoc.Visible = true;
                bgwLoadBO.RunWorkerAsync();
            }


        }
        #endregion
        #region Radio Group Select
        /// <summary>
        /// Sets exactly one status flag for the chosen index. For example, index 3 sets only GRV,
        /// so LoadBO keeps lines whose GRVed is true. Delivered is never set to true here. The new
        /// status takes effect only on the next Filter click.
        /// </summary>
        private void rgBOMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup rg = sender as RadioGroup;

            if (rg != null)
            {
                // If Any By Any
                switch (rg.SelectedIndex)
                {
                    #region All
                    case 0:
                        All = true;
                        Ordered = false;
                        OrderPlaced = false;
                        GRV = false;
                        Invoiced = false;
                        Delivered = false;
                        Cancelled = false;
                        Closed = false;
                        break;
                    #endregion
                    #region Ordered
                    case 1:
                        All = false;
                        Ordered = true;
                        OrderPlaced = false;
                        GRV = false;
                        Invoiced = false;
                        Delivered = false;
                        Cancelled = false;
                        Closed = false;

                        break;
                    #endregion
                    #region Order Placed
                    case 2:
                        All = false;
                        Ordered = false;
                        OrderPlaced = true;
                        GRV = false;
                        Invoiced = false;
                        Delivered = false;
                        Cancelled = false;
                        Closed = false;

                        break;
                    #endregion
                    #region GRVed
                    case 3:
                        All = false;
                        Ordered = false;
                        OrderPlaced = false;
                        GRV = true;
                        Invoiced = false;
                        Delivered = false;
                        Cancelled = false;
                        Closed = false;

                        break;
                    #endregion
                    #region Invoiced
                    case 4:
                        All = false;
                        Ordered = false;
                        OrderPlaced = false;
                        GRV = false;
                        Invoiced = true;
                        Delivered = false;
                        Cancelled = false;
                        Closed = false;
                        break;
                    #endregion
                    #region Cancelled
                    case 5:
                        All = false;
                        Ordered = false;
                        OrderPlaced = false;
                        GRV = false;
                        Invoiced = false;
                        Delivered = false;
                        Cancelled = true;
                        Closed = false;

                        break;
                    #endregion
                    #region Closed
                    case 6:
                        All = false;
                        Ordered = false;
                        OrderPlaced = false;
                        GRV = false;
                        Invoiced = false;
                        Delivered = false;
                        Cancelled = false;
                        Closed = true;

                        break;
                        #endregion
                }
            }
        }

        private void rgByFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears every pick first, so a customer, user or stock group chosen under the
            // previous mode cannot narrow the next query. SelectedSupplier and SelectedItem are
            // not reset here but are re-read from their controls on each Filter click.
            SelectedUser = "*";
            SelectedCustomer = "*";
            Div = "*";
            Grp = "*";
            Tpe = "*";
            Brn = "*";

            // clear objects
            for (int x = 0; x < pnlOther.Controls.Count; x++)
            {
                pnlOther.Controls.RemoveAt(x);
            }

            RadioGroup rg = sender as RadioGroup;

            if (rg != null)
            {
                // If Any By Any
                switch (rg.SelectedIndex)
                {
                    #region Any
                    case 0:
                        // The stock-group bar (scDGTBMain) is expanded only for By Inventory, case
                        // 3. Every other case collapses it and hosts its own picker in pnlOther
                        // instead.
                        scDGTBMain.Collapsed = true;
                        Any = true;
                        ByCust = false;
                        BySupp = false;
                        ByInv = false;
                        ByItem = false;
                        ByUser = false;
                        break;
                    #endregion
                    #region Customer
                    case 1:
                        scDGTBMain.Collapsed = true;

                        CTL.Dock = DockStyle.Fill;
                        pnlOther.Controls.Add(CTL);

                        Any = false;
                        ByCust = true;
                        BySupp = false;
                        ByInv = false;
                        ByItem = false;
                        ByUser = false;
                        // Picks up the value still held by the reused customer control, so
                        // returning to this mode restores the last choice.
                        SelectedCustomer = CTL.sleCustomerList.EditValue.ToString();
                        break;
                    #endregion
                    #region Supplier
                    case 2:
                        scDGTBMain.Collapsed = true;

                        SL.Dock = DockStyle.Fill;
                        pnlOther.Controls.Add(SL);

                        Any = false;
                        ByCust = false;
                        BySupp = true;
                        ByInv = false;
                        ByItem = false;
                        ByUser = false;
                        break;
                    #endregion
                    #region Inventory
                    case 3:
                        // Nothing is added to pnlOther in this case. The filter values come from
                        // the DGTB combos through their Closed handlers.
                        scDGTBMain.Collapsed = false;

                        Any = false;
                        ByCust = false;
                        BySupp = false;
                        ByInv = true;
                        ByItem = false;
                        ByUser = false;
                        break;
                    #endregion
                    #region Item
                    case 4:
                        scDGTBMain.Collapsed = true;

                        ITL.Dock = DockStyle.Fill;
                        pnlOther.Controls.Add(ITL);
                        Any = false;
                        ByCust = false;
                        BySupp = false;
                        ByInv = false;
                        ByItem = true;
                        ByUser = false;

                        break;
                    #endregion
                    #region User
                    case 5:
                        scDGTBMain.Collapsed = true;

                        UL.Dock = DockStyle.Fill;
                        pnlOther.Controls.Add(UL);

                        Any = false;
                        ByCust = false;
                        BySupp = false;
                        ByInv = false;
                        ByItem = false;
                        ByUser = true;
                        // btnFilter_Click does not read the user list. The user is kept current
                        // only here and in sleUserList_Closed; in every other mode SelectedUser
                        // stays "*".
                        SelectedUser = UL.sleUserList.EditValue.ToString();
                        break;

                        #endregion
                }
            }
        }
        #endregion

        #region Methods
        private void bgwLoadBO_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // LoadBO's return value becomes e.Result, but the rows are handed over through the
            // BOList field.
            e.Result = LoadBO(worker, e);
        }
        private long LoadBO(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long result = 0;

            if (worker.CancellationPending)
            {
                // BOList is left unchanged, so the grid keeps its previous rows.
                e.Cancel = true;
            }
            else
            {
                // Each filter term lets every line through unless its mode is on. For example,
                // with ByCust true and SelectedCustomer "C01", only lines whose CustomerNumber is
                // "C01" remain. With All false and Invoiced true, a line with Invoiced false is
                // dropped whatever its other flags are.
                try
                {
                    // The query receives the dates, the date switch, the four stock-group values
                    // and the selected user; the status and the customer, supplier and item picks
                    // are applied to its lines here. The query leaves out cancelled back orders and
                    // returns no closed state, so Cancelled and Closed list nothing. It runs on the
                    // worker thread, so every field it reads must be set before RunWorkerAsync.
                    BOList = MelvinixDataLib.TransactionsDLLinq.FilterbackOrders(DateFrom, DateTo, ByDate, Div, Grp, Tpe, Brn, SelectedUser.ToUpper().Trim())
                        .Where(x => (All || Ordered && x.Ordered || OrderPlaced && x.OrderPlaced || GRV && x.GRVed || Invoiced && x.Invoiced)
                                    && (!ByCust || SelectedCustomer == "*" || x.CustomerNumber == SelectedCustomer)
                                    && (!BySupp || SelectedSupplier == "" || x.SupplierID == SelectedSupplier)
                                    && (!ByItem || SelectedItem == "*" || x.PartNumber == SelectedItem)).ToList();
                }
                catch (Exception)
                {
                    // Rethrowing lets BackgroundWorker capture the exception in e.Error, which the
                    // completion handler reports.
                    throw;
                }
            }

            // The result stays 0 on every path.
            return result;
        }
        private void bgwLoadBO_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs back on the UI thread, so binding the list here is what makes the grid show the
            // result; if the query threw, the error is shown and the grid is left as it was.
            this.pgpProcessSalesByStoc.Visible = false;
            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message);
                return;
            }
            this.bsBOFilter.DataSource = BOList;
        }
        #endregion

        #region etc
        private void chkByDate_CheckedChanged(object sender, EventArgs e)
        {
            // ByDate is only stored here. It reaches the query on the next load, together with the
            // dates taken from the picker.
            if (chkByDate.Checked)
            {
                ByDate = true;
            }
            else
            {
                ByDate = false;
            }
        }

        #endregion

        /// <summary>
        /// Keeps SelectedUser current while By User is shown, because the Filter click does not
        /// read this list.
        /// </summary>
        private void sleUserList_Closed(object sender, ClosedEventArgs e)
        {
            SelectedUser = UL.sleUserList.EditValue.ToString();
        }

        private void cmbDivisions_Closed(object sender, ClosedEventArgs e)
        {
            // Text holds the value chosen in the editor.
            Div = DGTB.cmbDivisions.Text;
        }

        /// <summary>
        /// Group, type and brand follow the same pattern as divisions. Each value lasts until the
        /// next rgByFilter change resets it to "*".
        /// </summary>
        private void cmbGroups_Closed(object sender, ClosedEventArgs e)
        {
            Grp = DGTB.cmbGroups.Text;
        }

        private void cmbTypes_Closed(object sender, ClosedEventArgs e)
        {
            Tpe = DGTB.cmbTypes.Text;
        }

        private void cmbBrands_Closed(object sender, ClosedEventArgs e)
        {
            Brn = DGTB.cmbBrands.Text;
        }

        /// <summary>
        /// Row clicks, cell clicks and focus changes all update the same handle, so a cell button
        /// reads whichever row was last clicked or focused.
        /// </summary>
        private void gvBO_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvBO_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void rbtnBONumber_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Uses the tracked row handle rather than the button's own cell, then opens the back
            // order non-modally.
            Object Item = gvBO.GetRowCellValue(SelectedRow, "BONumber");
            MelvinixBackorder.frmBackorder frmBO = new MelvinixBackorder.frmBackorder();
            frmBO.BONumber = Item.ToString();
            frmBO.IsFromCust = false;
            frmBO.IsNewBO = false;
            frmBO.Show();
        }

        private void rbtnItemCode_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Object Item = gvBO.GetRowCellValue(SelectedRow, "PartNumber");
            // Passes the row's part number to clsFormView.ViewInventory.
            clsFormView.ViewInventory(Item.ToString());
        }

        private void gvBO_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void rbtnCust_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Uses the hidden CustomerNumber column rather than the visible name, because the
            // profile form is keyed by number.
            Object CustNumber = gvBO.GetRowCellValue(SelectedRow, "CustomerNumber");
            frmViewProfile frmProfile = new frmViewProfile();
            frmProfile.IsCustomer = true;
            frmProfile.CustNumber = CustNumber.ToString();
            frmProfile.Show();
        }

        private void rbtnPONumber_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Object PONumber = gvBO.GetRowCellValue(SelectedRow, "PONumber");

            // A PO number of "NONE" opens nothing. The GRV and invoice buttons below make the same
            // check.
            if (PONumber.ToString() != "NONE")
            {
                frmPurchaseOrders frmPO = new frmPurchaseOrders();
                frmPO.PONumber = PONumber.ToString();
                frmPO.BONumber = "";
                frmPO.IsFromSupplier = false;
                frmPO.IsFromExternal = true;
                frmPO.IsNewPO = false;
                frmPO.IsSaved = false;

                frmPO.Show();
            }
        }

        private void rbtnGRVNumber_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Object GRVNumber = gvBO.GetRowCellValue(SelectedRow, "GRVNumber");
            if (GRVNumber.ToString() != "NONE")
            {
                frmGRVN frmGRVN = new frmGRVN();
                frmGRVN.IsNewGRV = false;
                frmGRVN.GRVNum = GRVNumber.ToString();
                // Opens the GRV as an existing one, identified by its number.
                frmGRVN.GType = Classes.eNums.GRVType.Existing;
                frmGRVN.Show();
            }
        }

        private void rbtnInvoiceNumber_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Object InvoiceNumber = gvBO.GetRowCellValue(SelectedRow, "InvoiceNumber");

            // Only a real invoice number is passed on to clsFormView.ViewInvoice.
            if (InvoiceNumber.ToString() != "NONE")
            {
                clsFormView.ViewInvoice(InvoiceNumber.ToString());
            }
        }
    }
}
