/*
 * Sets up a CCV form for one claim type, lets the user choose a supplier or customer through a
 * modal maintenance dialog, and fills a GRV number combo from database queries. SetControls stores
 * the type as the CCVType enum and as CCVTypeString, sets which fields and grid columns are shown,
 * and may then call LoadGRVNumbers. LoadGRVNumbers switches on CCVTypeString rather than CCVType,
 * filters its queries by ThisSupp's supplier number, and can change visibility again afterwards.
 * The three grid handlers keep SelectedRow set to the grid row the user last focused or clicked.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors;
using DevExpress.Spreadsheet;
using System.Collections.Generic;
using FeroxDataLib;

namespace MiraLin
{
    public partial class frmCCVN : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The switch matches exact, case-sensitive strings. A string that matches no case leaves
        /// CCVType, CCVTypeString and all controls as they were, but the GRV reload at the end
        /// still runs.
        /// </summary>
        void SetControls(string CCVT)
        {
            switch (CCVT)
            {
                case("Customer Repair"):
                    //maintain variables
                    CCVType = CCVTypes.CustomerRepair;
                    // LoadGRVNumbers switches on this string, so it must match that method's case
                    // labels exactly or its GRV list stays empty.
                    CCVTypeString = "Customer Repair";

                    //maintain screen objects
                    btnCustomer.Visible = true;

                    // Customer Repair is the only type that shows the customer group and hides the
                    // amounts group; every other case does the opposite.
                    grpAmounts.Visible = false;
                    grpCustomer.Visible = true;

                    //order line grid
                    colGRVQty.Visible = false;
                    colPOQty.Visible = false;

 
                    //general
                    txtCustNotes.Visible = true;
                    lblCustNotes.Visible = true;
                    // A repair claim has no PO, GRV or supplier invoice, so all of those inputs
                    // are hidden. Only this case and Stock Return touch the GRV controls here.
                    lblPONumber.Visible = false;
                    txtPONumber.Visible = false;
                    txtGRVNumber.Visible = false;
                    cmbGRVNumber.Visible = false;
                    lblGRVNumber.Visible = false;
                    txtSupplierInvNumber.Visible = false;
                    lblSupInv.Visible = false;
                    break;

                // This case does not set the GRV label, text box or combo, so they keep their
                // earlier state until LoadGRVNumbers sets them.
                case("Damaged Stock"):
                    //maintain variables
                    CCVType = CCVTypes.DamagedStock;
                    CCVTypeString = "Damaged Stock";

                    //maintain screen objects
                    btnCustomer.Visible = false;

                    grpAmounts.Visible = true;
                    grpCustomer.Visible = false;

                    //order line grid
                    colGRVQty.Visible = false;
                    colPOQty.Visible = false;
     
                    //general
                    txtCustNotes.Visible = false;
                    lblCustNotes.Visible = false;
                    lblPONumber.Visible = true;
                    txtPONumber.Visible = true;
                    txtSupplierInvNumber.Visible = true;
                    lblSupInv.Visible = true;
                    break;

                case("Not Ordered Not Required"):
                    //maintain variables
                    CCVType = CCVTypes.NotOrderedNotRequired;
                    CCVTypeString = "Not Ordered Not Required";

                    //maintain screen objects
                    btnCustomer.Visible = false;

                    grpAmounts.Visible = true;
                    grpCustomer.Visible = false;

                    //order lines grid
                    colGRVQty.Visible = true;
                    colPOQty.Visible = true;

                    // With aliases on, the Size column takes position 2 and the two quantity
                    // columns move one place right, so PO quantity sits at 4 and GRV quantity at 5
                    // instead of 3 and 4. PO quantity stays just before GRV quantity either way.
                    if (InventoryDLLINQ.IsAliasesEnabled())
                    {
                        colSize.Visible = true;
                        colSize.VisibleIndex = 2;
                        colGRVQty.VisibleIndex = 5;
                        colPOQty.VisibleIndex = 4;
                    }
                    else
                    {
                        // The Size column is not hidden in this branch, so it keeps whatever
                        // visibility it already had.
                        colGRVQty.VisibleIndex = 4;
                        colPOQty.VisibleIndex = 3;
                    }

                    //general
                    txtCustNotes.Visible = false;
                    lblCustNotes.Visible = false;
                    lblPONumber.Visible = true;
                    txtPONumber.Visible = true;
                    txtSupplierInvNumber.Visible = true;
                    lblSupInv.Visible = true;
                    break;

                case ("Overcharged"):
                    //maintain variables
                    CCVType = CCVTypes.Overcharged;
                    CCVTypeString = "Overcharged";

                    //maintain screen objects
                    btnCustomer.Visible = false;

                    grpAmounts.Visible = true;
                    grpCustomer.Visible = false;

                    //order lines grid
                    colGRVQty.Visible = true;
                    colPOQty.Visible = true;

                    if (InventoryDLLINQ.IsAliasesEnabled())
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

                    //general
                    txtCustNotes.Visible = false;
                    lblCustNotes.Visible = false;
                    lblPONumber.Visible = true;
                    txtPONumber.Visible = true;
                    // Overcharged hides the supplier invoice field here. LoadGRVNumbers'
                    // Overcharged branch shows it again, so it stays hidden only when that method
                    // is not called.
                    txtSupplierInvNumber.Visible = false;
                    lblSupInv.Visible = false;

                    break;

                case ("Short Supply"):
                    //maintain variables
                    CCVType = CCVTypes.ShortSupply;
                    CCVTypeString = "Short Supply";

                    //maintain screen objects
                    btnCustomer.Visible = false;

                    grpAmounts.Visible = true;
                    grpCustomer.Visible = false;

                    //order line grid
                    colGRVQty.Visible = true;
                    colPOQty.Visible = true;

                    if (InventoryDLLINQ.IsAliasesEnabled())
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

                    //general
                    txtCustNotes.Visible = false;
                    lblCustNotes.Visible = false;
                    lblPONumber.Visible = true;
                    txtPONumber.Visible = true;
                    txtSupplierInvNumber.Visible = true;
                    lblSupInv.Visible = true;
                    break;

                case ("Stock Return"):
                    //maintain variables
                    CCVType = CCVTypes.StockReturn;
                    CCVTypeString = "Stock Return";

                    //maintain screen objects
                    btnCustomer.Visible = false;

                    grpAmounts.Visible = true;
                    grpCustomer.Visible = false;

                    //order lines grid
                    colGRVQty.Visible = false;
                    // Stock Return hides the quantity columns and the PO and invoice fields here.
                    // LoadGRVNumbers' Stock Return branch shows and reorders them, so the final
                    // layout depends on whether the reload below runs.
                    colPOQty.Visible = false;


                    //general
                    txtCustNotes.Visible = false;
                    lblCustNotes.Visible = false;
                    lblPONumber.Visible = false;
                    txtPONumber.Visible = false;
                    txtGRVNumber.Visible = false;
                    cmbGRVNumber.Visible = false;
                    lblGRVNumber.Visible = false;
                    txtSupplierInvNumber.Visible = false;
                    lblSupInv.Visible = false;
                    break;
            }

            // The GRV list is rebuilt only when the CCV is not yet processed and the form was not
            // opened from a GRV. For example, Processed false and IsFromGRV false leads to
            // LoadGRVNumbers.
            if (!Processed)
            {
                if (!IsFromGRV)
                    LoadGRVNumbers();
            }

        }
        /// <summary>
        /// While the transaction is open, this picks a supplier and copies its details onto the CCV
        /// header. Once the transaction is closed, it only opens a view of the supplier already on
        /// the header.
        /// </summary>
        void btnSupplier_Click(object sender, EventArgs e)
        {
            if (!TransactionClosed)
            {
                frmMaintain supp = new frmMaintain();
                supp.IsSupplier = true;
                supp.SelectRequired = true;
                supp.Text = "Maintain Suppliers";
                supp.ShowDialog();


                // The chosen supplier comes back through ferox.PubClass.SUPId, read after the
                // modal ShowDialog returns. A value of 0 skips all header changes below.
                Int32 ID = ferox.PubClass.SUPId;

                if (ID != 0)
                {
                    ThisSupp = new SupplierLINQ.SupplierHeaderInfo();
                    // The lookup result replaces the new instance created above, so only the null
                    // check decides whether header fields are filled.
                    ThisSupp = FeroxDataLib.SupplierLINQ.GetSupplierHeaderInfoByID(ID);
                    if (ThisSupp != null)
                    {
                        CCVH.SupplierNumber = ThisSupp.SupplierNumber;
                        CCVH.SupplierName = ThisSupp.SupplierName;
                        // The header's account number is taken from the supplier's default expense
                        // account. NoVat receives the supplier's Vatable value unchanged.
                        CCVH.SupAccountNumber = ThisSupp.DefaultExpenseAccount;
                        CCVH.SAddress1 = ThisSupp.Address1;
                        CCVH.SAddress2 = ThisSupp.Address2;
                        CCVH.SAddress3 = ThisSupp.Address3;
                        CCVH.SAddress4 = ThisSupp.Address4;
                        CCVH.SAddressCode = ThisSupp.AddressCode;
                        CCVH.NoVat = ThisSupp.Vatable;
                        // The GRV list is rebuilt because its queries filter on ThisSupp. Save is
                        // enabled only after a supplier has loaded.
                        LoadGRVNumbers();
                        btnSave.Enabled = true;
                    }
                    else
                    {
                        XtraMessageBox.Show("Supplier could not be loaded.", "CCV", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Customer fields are blanked whenever a nonzero supplier ID came back and the
                    // form was not opened from a supplier. This happens even when the supplier
                    // lookup returned null.
                    if (!IsFromSupplier)
                    {
                        CCVH.CustomerNumber = "";
                        CCVH.CustomerName = "";
                        CCVH.CAddress1 = "";
                        CCVH.CAddress2 = "";
                        CCVH.CAddress3 = "";
                        CCVH.CAddress4 = "";
                        CCVH.CAddressCode = "";
                    }
                }
            }

            else
            {
                clsFormView.ViewSupplier(CCVH.SupplierNumber);
            }
        }

        /// <summary>
        /// Each call uses a new data context, clears the combo items, builds the GRV list for the
        /// current type and adds its numbers to the combo. For Customer Repair or any unlisted
        /// string, no case runs: the combo ends empty and bsGRVNumbers keeps its previous data
        /// source.
        /// </summary>
        void LoadGRVNumbers()
        {
            FDBLookup = new FeroxDataContext();

            List<GRVNumbers> GRVNos = new List<GRVNumbers>();
            cmbGRVNumber.Properties.Items.Clear();

            switch (CCVTypeString)
            {
                case ("Damaged Stock"):
                    // Damaged Stock lists GRV numbers taken from this supplier's accounts payable
                    // entries that are not paid in full, rather than from GRV headers.
                    GRVNos = FDBLookup.AccountsPayables
                                .Where(x => x.SupplierNumber == ThisSupp.SupplierNumber && x.PaidInFull == false)
                                .Select(x => new GRVNumbers
                                {
                                    GRVNumber = x.GRVNumber
                                }).Distinct()
                                .ToList();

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

                case ("Not Ordered Not Required"):
                    // The join gives one row per matching GRV line. A GRV with three lines flagged
                    // NotONotR gives three rows before Distinct. Only GRVs with at least one such
                    // line are kept.
                    GRVNos = FDBLookup.GRVHeaders.Where(x => x.SupplierNumber == ThisSupp.SupplierNumber)
                                .Join(FDBLookup.GRVLines
                                        , G => G.GRVNumber
                                        , L => L.GRVNumber
                                        , (G, L) => new
                                        {
                                            G,
                                            L
                                        })
                                .Where(x => x.L.NotONotR == true)
                                .Select(x => new GRVNumbers
                                {
                                    GRVNumber = x.G.GRVNumber
                                }).Distinct()
                                .ToList();

                    // The GRV label and combo are shown so a number can be picked from the list.
                    bsGRVNumbers.DataSource = GRVNos;
                    lblGRVNumber.Visible = true;
                    cmbGRVNumber.Visible = true;
                    lblPONumber.Visible = true;
                    txtPONumber.Visible = true;
                    txtSupplierInvNumber.Visible = true;
                    lblSupInv.Visible = true;
                    break;

                // Overcharged lists every GRV header for the supplier, with no filter on its
                // lines.
                case ("Overcharged"):
                    GRVNos = FDBLookup.GRVHeaders.Where(x => x.SupplierNumber == ThisSupp.SupplierNumber)
                                .Select(G => new GRVNumbers
                                {
                                    GRVNumber = G.GRVNumber
                                }).Distinct()
                                .ToList();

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

                // Short Supply keeps GRVs that have at least one line flagged ShortSupply. This
                // branch leaves the supplier invoice fields as SetControls set them.
                case ("Short Supply"):
                    GRVNos = FDBLookup.GRVHeaders.Where(x => x.SupplierNumber == ThisSupp.SupplierNumber)
                                .Join(FDBLookup.GRVLines
                                        , G => G.GRVNumber
                                        , L => L.GRVNumber
                                        , (G, L) => new
                                        {
                                            G,
                                            L
                                        })
                                .Where(x => x.L.ShortSupply == true)
                                .Select(x => new GRVNumbers
                                {
                                    GRVNumber = x.G.GRVNumber
                                }).Distinct()
                                .ToList();

                    bsGRVNumbers.DataSource = GRVNos;
                    lblGRVNumber.Visible = true;
                    cmbGRVNumber.Visible = true;
                    lblPONumber.Visible = true;
                    txtPONumber.Visible = true;
                    break;

                case ("Stock Return"):
                    // Here Distinct is applied to the header rows before projecting to numbers,
                    // while the other branches apply it after the projection.
                    GRVNos = FDBLookup.GRVHeaders.Where(x => x.SupplierNumber == ThisSupp.SupplierNumber).Distinct()
                                .Select(x => new GRVNumbers
                                {
                                    GRVNumber = x.GRVNumber
                                })
                                .ToList();

                    bsGRVNumbers.DataSource = GRVNos;
                    lblGRVNumber.Visible = true;
                    txtGRVNumber.Visible = false;
                    btnGRV.Visible = false;
                    cmbGRVNumber.Visible = true;
                    colGRVQty.Visible = true;
                    colPOQty.Visible = true;

                    // This uses the same alias-dependent column order as SetControls, because that
                    // method hid these columns for Stock Return.
                    if (InventoryDLLINQ.IsAliasesEnabled())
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

            // The numbers are both set as bsGRVNumbers' data source and copied into the combo's
            // own item list, so the dropdown shows them through the item list.
            foreach (GRVNumbers gn in GRVNos)
            {
                cmbGRVNumber.Properties.Items.Add(gn.GRVNumber);
            }

        }

        /// <summary>
        /// Unlike the supplier handler, this one does not check for an ID of 0. It passes
        /// ferox.PubClass.CUSTId straight to the lookup and relies on a null result to show the
        /// error.
        /// </summary>
        void btnCustomer_Click(object sender, EventArgs e)
        {
            if (!TransactionClosed)
            {
                frmMaintain cust = new frmMaintain();
                cust.IsCustomer = true;
                cust.SelectRequired = true;
                cust.Text = "Maintain Customers";
                cust.ShowDialog();

                Int32 ID = ferox.PubClass.CUSTId;

                ThisCust = new Customer();
                ThisCust = Customers.GetCustomerByID(ID);
                if (ThisCust != null)
                {
                    CCVH.CustomerNumber = ThisCust.CustomerNumber;
                    // The display name joins title, initial and name with single spaces. For
                    // example, "Mr", "J" and "Smith" become "Mr J Smith", and an empty part leaves
                    // a double space.
                    CCVH.CustomerName = ThisCust.Title + " " + ThisCust.Initial + " " + ThisCust.CustomerName;
                    CCVH.CAddress1 = ThisCust.Address1;
                    CCVH.CAddress2 = ThisCust.Address2;
                    CCVH.CAddress3 = ThisCust.Address3;
                    CCVH.CAddress4 = ThisCust.Address4;
                    CCVH.CAddressCode = ThisCust.AddressCode;
                    // Save is enabled only when a customer loads. A failed lookup leaves the
                    // header's earlier customer fields in place.
                    btnSave.Enabled = true;
                }
                else
                {
                    XtraMessageBox.Show("Customer could not be loaded.", "CCV", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                // Once the transaction is closed, this only opens a view of the customer already
                // on the header.
                clsFormView.ViewCustomer(CCVH.CustomerNumber);
            }
        }

        /// <summary>
        /// FocusedRowChanged, RowCellClick and RowClick all write SelectedRow, so it holds the
        /// handle of the row most recently focused or clicked. A row handle is a position in the
        /// grid view, not an index into the data source.
        /// </summary>
        private void gVCCVLine_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            this.SelectedRow = e.FocusedRowHandle;
        }

        private void gVCCVLine_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            this.SelectedRow = e.RowHandle;
        }

        private void gVCCVLine_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            this.SelectedRow = e.RowHandle;
        }
    }
}
