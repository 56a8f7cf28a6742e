/*
 * Adapts the supplier claim voucher screen to the chosen claim type, fills the voucher header from
 * a picked supplier or customer, and lists that supplier's goods-received numbers for selection.
 * SetControls maps the type text onto CCVType and CCVTypeString and toggles fields and grid
 * columns, then usually calls LoadGRVNumbers, which switches on the same CCVTypeString and adjusts
 * some of the same controls again. Both buttons write into the shared CCVH header; the supplier
 * button also sets ThisSupp, whose SupplierNumber filters every GRV query. The grid handlers only
 * keep SelectedRow in step with the row the user touched.
 */
using System;
using System.Linq;
using System.Data;
using DevExpress.XtraEditors;
using System.Transactions;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace MiraLin
{
    public partial class frmCCVN : DevExpress.XtraEditors.XtraForm, ICCVForm
    {
        /// <summary>
        /// Only the six exact strings below match; any other text leaves CCVType, CCVTypeString and
        /// every control unchanged, though the GRV reload at the end can still run.
        /// </summary>
        private void SetControls(string CCVT)
        {
            // Not every case sets every control: Damaged Stock, Not Ordered Not Required,
            // Overcharged and Short Supply leave the GRV text box, combo and label as they were,
            // so their state carries over from an earlier type or from LoadGRVNumbers.
            switch (CCVT)
            {
                case "Customer Repair":
                    // CCVType and CCVTypeString are set together because LoadGRVNumbers switches
                    // on the string, not the enum; the two must name the same type.
                    CCVType = CCVTypes.CustomerRepair;
                    CCVTypeString = "Customer Repair";
                    btnCustomer.Visible = true;
                    // A repair claim is tied to a customer, so the amounts group is hidden and the
                    // customer group, button and notes are shown.
                    grpAmounts.Visible = false;
                    grpCustomer.Visible = true;
                    colGRVQty.Visible = false;
                    colPOQty.Visible = false;
                    txtCustNotes.Visible = true;
                    lblCustNotes.Visible = true;
                    lblPONumber.Visible = false;
                    txtPONumber.Visible = false;
                    txtGRVNumber.Visible = false;
                    cmbGRVNumber.Visible = false;
                    lblGRVNumber.Visible = false;
                    txtSupplierInvNumber.Visible = false;
                    lblSupInv.Visible = false;
                    break;
                case "Damaged Stock":
                    CCVType = CCVTypes.DamagedStock;
                    CCVTypeString = "Damaged Stock";
                    btnCustomer.Visible = false;
                    grpAmounts.Visible = true;
                    grpCustomer.Visible = false;
                    colGRVQty.Visible = false;
                    colPOQty.Visible = false;
                    txtCustNotes.Visible = false;
                    lblCustNotes.Visible = false;
                    lblPONumber.Visible = true;
                    txtPONumber.Visible = true;
                    txtSupplierInvNumber.Visible = true;
                    lblSupInv.Visible = true;
                    break;
                case "Not Ordered Not Required":
                    CCVType = CCVTypes.NotOrderedNotRequired;
                    CCVTypeString = "Not Ordered Not Required";
                    btnCustomer.Visible = false;
                    grpAmounts.Visible = true;
                    grpCustomer.Visible = false;
                    colGRVQty.Visible = true;
                    colPOQty.Visible = true;
                    // With aliases on, Size takes position 2 and pushes PO quantity to 4 and GRV
                    // quantity to 5; with aliases off, PO quantity goes to 3 and GRV quantity to
                    // 4, so PO quantity always sits just before GRV quantity.
                    if (MelvinixDataLib.InventoryDLLINQ.IsAliasesEnabled())
                    {
                        colSize.Visible = true;
                        colSize.VisibleIndex = 2;
                        colGRVQty.VisibleIndex = 5;
                        colPOQty.VisibleIndex = 4;
                    }
                    else
                    {
                        colGRVQty.VisibleIndex = 4;
                        colPOQty.VisibleIndex = 3;
                    }
                    txtCustNotes.Visible = false;
                    lblCustNotes.Visible = false;
                    lblPONumber.Visible = true;
                    txtPONumber.Visible = true;
                    txtSupplierInvNumber.Visible = true;
                    lblSupInv.Visible = true;
                    break;
                case "Overcharged":
                    CCVType = CCVTypes.Overcharged;
                    CCVTypeString = "Overcharged";
                    btnCustomer.Visible = false;
                    grpAmounts.Visible = true;
                    grpCustomer.Visible = false;
                    colGRVQty.Visible = true;
                    colPOQty.Visible = true;
                    if (MelvinixDataLib.InventoryDLLINQ.IsAliasesEnabled())
                    {
                        colSize.Visible = true;
                        colSize.VisibleIndex = 2;
                        colGRVQty.VisibleIndex = 5;
                        colPOQty.VisibleIndex = 4;
                    }
                    else
                    {
                        colGRVQty.VisibleIndex = 4;
                        colPOQty.VisibleIndex = 3;
                    }
                    txtCustNotes.Visible = false;
                    lblCustNotes.Visible = false;
                    lblPONumber.Visible = true;
                    txtPONumber.Visible = true;
                    // The supplier invoice field is hidden here, but LoadGRVNumbers shows it again
                    // for this type whenever it runs.
                    txtSupplierInvNumber.Visible = false;
                    lblSupInv.Visible = false;
                    break;
                case "Short Supply":
                    CCVType = CCVTypes.ShortSupply;
                    CCVTypeString = "Short Supply";
                    btnCustomer.Visible = false;
                    grpAmounts.Visible = true;
                    grpCustomer.Visible = false;
                    colGRVQty.Visible = true;
                    colPOQty.Visible = true;
                    if (MelvinixDataLib.InventoryDLLINQ.IsAliasesEnabled())
                    {
                        colSize.Visible = true;
                        colSize.VisibleIndex = 2;
                        colGRVQty.VisibleIndex = 5;
                        colPOQty.VisibleIndex = 4;
                    }
                    else
                    {
                        colGRVQty.VisibleIndex = 4;
                        colPOQty.VisibleIndex = 3;
                    }
                    txtCustNotes.Visible = false;
                    lblCustNotes.Visible = false;
                    lblPONumber.Visible = true;
                    txtPONumber.Visible = true;
                    txtSupplierInvNumber.Visible = true;
                    lblSupInv.Visible = true;
                    break;
                case "Stock Return":
                    CCVType = CCVTypes.StockReturn;
                    CCVTypeString = "Stock Return";
                    btnCustomer.Visible = false;
                    grpAmounts.Visible = true;
                    grpCustomer.Visible = false;
                    colGRVQty.Visible = false;
                    colPOQty.Visible = false;
                    txtCustNotes.Visible = false;
                    lblCustNotes.Visible = false;
                    lblPONumber.Visible = false;
                    txtPONumber.Visible = false;
                    // Stock Return hides the GRV controls and quantity columns here, yet
                    // LoadGRVNumbers shows the GRV label, combo and both quantity columns for this
                    // type, so the final layout depends on whether the reload below runs.
                    txtGRVNumber.Visible = false;
                    cmbGRVNumber.Visible = false;
                    lblGRVNumber.Visible = false;
                    txtSupplierInvNumber.Visible = false;
                    lblSupInv.Visible = false;
                    break;
            }
            // The GRV list is rebuilt only for an unprocessed voucher that was not opened from a
            // GRV, so a saved or GRV-based voucher keeps its existing choices.
            if (Processed == false && IsFromGRV == false)
                LoadGRVNumbers();
        }
        /// <summary>
        /// While the voucher is still open, this picks a supplier through a selection dialog; once
        /// the transaction is closed it only opens the current supplier for viewing.
        /// </summary>
        private void btnSupplier_Click(object sender, EventArgs e)
        {
            if (!TransactionClosed)
            {
                frmMaintain frmSup = new frmMaintain { IsSupplier = true, SelectRequired = true, Text = "Maintain Suppliers" };
                // ShowDialog blocks until the dialog closes, and the chosen supplier is then read
                // from the shared melvinix.PubClass.SUPId; a value of zero means nothing was picked
                // and the voucher is left as it was.
                frmSup.ShowDialog();

                int SupplierId = melvinix.PubClass.SUPId;
                if (SupplierId != 0)
                {
                    // The empty instance is replaced at once by the lookup result, so ThisSupp is
                    // null whenever the lookup finds nothing.
                    ThisSupp = new MelvinixDataLib.SupplierLINQ.SupplierHeaderInfo();
                    ThisSupp = MelvinixDataLib.SupplierLINQ.GetSupplierHeaderInfoByID(SupplierId);
                    if (ThisSupp != null)
                    {
                        CCVH.SupplierNumber = ThisSupp.SupplierNumber;
                        CCVH.SupplierName = ThisSupp.SupplierName;
                        // The supplier's default expense account is copied in as the voucher's
                        // supplier account number.
                        CCVH.SupAccountNumber = ThisSupp.DefaultExpenseAccount;
                        CCVH.SAddress1 = ThisSupp.Address1;
                        CCVH.SAddress2 = ThisSupp.Address2;
                        CCVH.SAddress3 = ThisSupp.Address3;
                        CCVH.SAddress4 = ThisSupp.Address4;
                        CCVH.SAddressCode = ThisSupp.AddressCode;
                        // NoVat takes the supplier's Vatable flag as it stands, with no inversion.
                        CCVH.NoVat = ThisSupp.Vatable;
                        // The reload must follow the ThisSupp assignment because every GRV query
                        // filters on ThisSupp.SupplierNumber.
                        LoadGRVNumbers();
                        btnSave.Enabled = true;
                    }
                    else
                        XtraMessageBox.Show("Supplier could not be loaded.", "CCV", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    // Customer fields are cleared unless the form was opened from a supplier, and
                    // this runs even when the supplier lookup failed and the message was shown.
                    if (IsFromSupplier == false)
                    {
                        CCVH.CustomerNumber = "";
                        CCVH.CustomerName = "";
                        CCVH.CAddress1 = "";
                        CCVH.CAddress2 = "";
                        CCVH.CAddress3 = "";
                        CCVH.CAddress4 = "";
                        CCVH.CAddressCode = "";
                    }
                    bsCCVHeader.ResetBindings(false);
                }
            }
            else
                clsFormView.ViewSupplier(CCVH.SupplierNumber); 
        }
        /// <summary>
        /// Each call opens a new data context, clears the combo and fills both bsGRVNumbers and the
        /// combo from one list; for Customer Repair or any unmatched type the list stays empty, so
        /// the combo ends empty while bsGRVNumbers keeps its old source.
        /// </summary>
        private void LoadGRVNumbers()
        {
            FDBLookup = new MelvinixDataLib.MelvinixDataContext();
            var GRVNos = new System.Collections.Generic.List<GRVNumbers>();
            cmbGRVNumber.Properties.Items.Clear();
            switch (CCVTypeString)
            {
                case "Damaged Stock":
                    // Damaged Stock draws its numbers from the supplier's payables that are not
                    // yet paid in full, not from GRV headers.
                    GRVNos = FDBLookup.AccountsPayables.Where(x => x.SupplierNumber == ThisSupp.SupplierNumber && x.PaidInFull == false).
                         Select(x => new GRVNumbers
                         {
                             GRVNumber = x.GRVNumber,
                         }).Distinct().AsEnumerable().ToList();
                    bsGRVNumbers.DataSource = GRVNos;
                    lblGRVNumber.Visible = true;
                    txtGRVNumber.Visible = false;
                    btnGRV.Visible = false;
                    cmbGRVNumber.Visible = true;
                    lblPONumber.Visible = true;
                    txtPONumber.Visible = true;
                    txtSupplierInvNumber.Visible = true;
                    lblSupInv.Visible = true;
                    break;
                case "Not Ordered Not Required":
                    // Headers are joined to their lines so that only GRVs with at least one
                    // not-ordered-not-required line qualify; Distinct after the projection lists a
                    // GRV once, e.g. a GRV with three such lines appears a single time.
                    GRVNos = FDBLookup.GRVHeaders.Where(x => x.SupplierNumber == ThisSupp.SupplierNumber).
                        Join(FDBLookup.GRVLines, G => G.GRVNumber, L => L.GRVNumber, (G, L) => new { G, L }).
                        Where(h => h.L.NotONotR == true).Select(x => new GRVNumbers { GRVNumber = x.G.GRVNumber }).Distinct().ToList();
                    // The GRV label and combo are shown so a number can be picked from the list.
                    bsGRVNumbers.DataSource = GRVNos;
                    lblGRVNumber.Visible = true;
                    cmbGRVNumber.Visible = true;
                    lblPONumber.Visible = true;
                    txtPONumber.Visible = true;
                    txtSupplierInvNumber.Visible = true;
                    lblSupInv.Visible = true;
                    break;
                case "Overcharged":
                    // An overcharge can concern any GRV from the supplier, so no line flag is
                    // applied.
                    GRVNos = FDBLookup.GRVHeaders.Where(x => x.SupplierNumber == ThisSupp.SupplierNumber).Select(G => new GRVNumbers { GRVNumber = G.GRVNumber }).Distinct().ToList();
                    bsGRVNumbers.DataSource = GRVNos;
                    lblGRVNumber.Visible = true;
                    txtGRVNumber.Visible = false;
                    btnGRV.Visible = false;
                    cmbGRVNumber.Visible = true;
                    lblPONumber.Visible = true;
                    txtPONumber.Visible = true;
                    txtSupplierInvNumber.Visible = true;
                    lblSupInv.Visible = true;
                    break;
                case "Short Supply":
                    // Same join as the not-ordered case, but a GRV qualifies when any of its lines
                    // is flagged ShortSupply.
                    GRVNos = FDBLookup.GRVHeaders.Where(x => x.SupplierNumber == ThisSupp.SupplierNumber).
                        Join(FDBLookup.GRVLines, G => G.GRVNumber, L => L.GRVNumber, (G, L) => new { G, L }).
                        Where(h => h.L.ShortSupply == true).Select(x => new GRVNumbers { GRVNumber = x.G.GRVNumber }).Distinct().ToList();
                    bsGRVNumbers.DataSource = GRVNos;;
                    lblGRVNumber.Visible = true;
                    cmbGRVNumber.Visible = true;
                    lblPONumber.Visible = true;
                    txtPONumber.Visible = true;
                    break;
                case "Stock Return":
                    GRVNos = FDBLookup.GRVHeaders.Where(x => x.SupplierNumber == ThisSupp.SupplierNumber).Distinct().Select(x => new GRVNumbers 
                        { GRVNumber = x.GRVNumber }).ToList();
                    bsGRVNumbers.DataSource = GRVNos;
                    lblGRVNumber.Visible = true;
                    txtGRVNumber.Visible = false;
                    btnGRV.Visible = false;
                    cmbGRVNumber.Visible = true;
                    // Stock Return turns the quantity columns back on with the same Size-dependent
                    // positions SetControls uses, after SetControls hid them for this type.
                    colGRVQty.Visible = true;
                    colPOQty.Visible = true;
                    if (MelvinixDataLib.InventoryDLLINQ.IsAliasesEnabled())
                    {
                        colSize.Visible = true;
                        colSize.VisibleIndex = 2;
                        colGRVQty.VisibleIndex = 5;
                        colPOQty.VisibleIndex = 4;
                    }
                    else
                    {
                        colGRVQty.VisibleIndex = 4;
                        colPOQty.VisibleIndex = 3;
                    }
                    lblPONumber.Visible = true;
                    txtPONumber.Visible = true;
                    txtSupplierInvNumber.Visible = true;
                    lblSupInv.Visible = true;
                    break;
            }
            // The combo items follow GRVNos in the order the query returned them; duplicates in
            // the list show as duplicate items.
            foreach (var item in GRVNos)
            {
                cmbGRVNumber.Properties.Items.Add(item.GRVNumber);
            }
        }
        /// <summary>
        /// Mirrors the supplier button for customers while the voucher is open, but the id is
        /// passed to the lookup without a zero check, so cancelling the dialog falls through to the
        /// lookup and the error message when nothing is found.
        /// </summary>
        private void btnCustomer_Click(object sender, EventArgs e)
        {
            if (!TransactionClosed)
            {
                frmMaintain frmCust = new frmMaintain { IsCustomer = true, SelectRequired = true, Text = "Maintain Customers" };
                frmCust.ShowDialog();

                int CustomerId = melvinix.PubClass.CUSTId;
                ThisCust = new MelvinixDataLib.Customer();
                ThisCust = MelvinixDataLib.Customers.GetCustomerByID(CustomerId);
                if (ThisCust != null)
                { 
                    CCVH.CustomerNumber = ThisCust.CustomerNumber;
                    // The display name joins title, initial and name with single spaces, e.g.
                    // "Mr", "J" and "Smith" give "Mr J Smith"; a blank part leaves a double space.
                    CCVH.CustomerName = ThisCust.Title + " " + ThisCust.Initial + " " + ThisCust.CustomerName;
                    CCVH.CAddress1 = ThisCust.Address1;
                    CCVH.CAddress2 = ThisCust.Address2;
                    CCVH.CAddress3 = ThisCust.Address3;
                    CCVH.CAddress4 = ThisCust.Address4;
                    CCVH.CAddressCode = ThisCust.AddressCode; 

                    // Picking a customer enables saving but leaves the supplier fields of the
                    // header untouched.
                    btnSave.Enabled = true;                    
                }
                else
                    XtraMessageBox.Show("Customer could not be loaded.", "CCV", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
                clsFormView.ViewCustomer(CCVH.CustomerNumber); 
        }
        /// <summary>
        /// This and the two click handlers keep SelectedRow equal to the grid's row handle as
        /// given, with no range check, so it can hold a negative handle for non-data rows.
        /// </summary>
        private void gVCCVLine_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }
        /// <summary>
        /// A cell click updates SelectedRow even when the focused row does not change.
        /// </summary>
        private void gVCCVLine_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }
        /// <summary>
        /// A row click sets the same value, so whichever event fires last decides SelectedRow.
        /// </summary>
        private void gVCCVLine_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }
    }
}
