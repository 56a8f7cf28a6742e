/*
 * Shows one inventory item, or one of its alias variants, with its transaction analysis, and lets
 * the user print it or overwrite its on-hand quantities. The caller fills the public fields before
 * the form is shown, and the Load handler copies them once into the read-only header boxes.
 * Analize fills AnalizedList and the bound grid, then seeds the two spin editors from the last
 * row. Print and Adjust read that list, those editors and the same fields, with IsAlias choosing
 * the alias or master path in every handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MiraLin.Reports;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Linq;
using DevExpress;
using DevExpress.XtraReports.UI;
using MelvinixDataLib;
using System.Data.SqlClient;

namespace MiraLin.InventoryForms
{
    public partial class frmInventoryItemAnalysis : XtraForm
    {
        /// <summary>
        /// These fields are read only by the Load and Print handlers, so changing them after the
        /// form has loaded does not refresh the header boxes.
        /// </summary>
        public string ItemCode = "";
        public string Alias = "NA";
        public string AliasColor = "NA";
        public string AliasSize = "NA";
        public string Description = "";
        public double CurrentOH = 0;
        public double CurrentConsOH = 0;
        public double AliasCurrentOH = 0;
        public double AliasCurrentConsOH = 0;
        /// <summary>
        /// Units scales every quantity shown and printed and divides LRC for the cost per unit.
        /// Because these are doubles, a Units of 0 yields Infinity or NaN text rather than an
        /// exception.
        /// </summary>
        public double Units = 1;
        public Double LRC = 1;
        /// <summary>
        /// When true, the handlers use Alias with its colour, size and quantities instead of
        /// ItemCode's master figures.
        /// </summary>
        public bool IsAlias = false;

        /// <summary>
        /// Used here only to read the default analysis start date on load.
        /// </summary>
        private MelvinixDataContext FDB = new MelvinixDataContext();
        public frmInventoryItemAnalysis()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty until Analize runs, so printing first gives a report with header values but no
        /// rows.
        /// </summary>
        List<Inventories.ItemAnalysis> AnalizedList = new List<Inventories.ItemAnalysis>();
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        public SimpleButton btnClose;
        private PanelControl panelControl1;
        private GridControl gridControl1;
        private GridView gvAnalysis;
        public SimpleButton simpleButton1;
        private BindingSource bsItemAnalysis;
        private GridColumn colTransType;
        private GridColumn colTransDate;
        private GridColumn colCustSuppNo;
        private GridColumn colTransNo;
        private GridColumn colConsignment;
        private GridColumn colPartNumber;
        private GridColumn colDescription;
        private GridColumn colQty1;
        private GridColumn colQty2;
        private GridColumn colQty3;
        private GridColumn colOHQty;
        private GridColumn colConsOHQty;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        public TextEdit txtPartnumber;
        public TextEdit txtDescription;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private PanelControl panelControl2;
        public TextEdit txtOHQty;
        public TextEdit txtConsOHQty;
        public TextEdit txtUnits;
        private LabelControl labelControl7;
        public TextEdit txtConsOHQtyUnits;
        public TextEdit txtOHQtyUnits;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private SimpleButton btnPrint;
        public TextEdit txtTotalCost;
        private LabelControl labelControl9;
        public TextEdit txtCostPerUnit;
        private LabelControl labelControl8;
        private GridColumn colDivision;
        private LabelControl labelControl10;
        private DevExpress.XtraEditors.DateEdit deFromDate;
        public SimpleButton btnAnalize;
        private PanelControl panelControl3;
        public TextEdit txtAliasConsOHQty;
        public TextEdit txtAliasOHQty;
        private LabelControl labelControl11;
        private LabelControl labelControl12;
        public TextEdit txtColour;
        public TextEdit txtAlias;
        private LabelControl labelControl13;
        private LabelControl labelControl14;
        public TextEdit txtSize;
        private LabelControl labelControl15;
        private PanelControl panelControl4;
        private TextEdit txtSelectedWH;
        private LabelControl labelControl16;
        private LabelControl labelControl17;
        private SpinEdit suConsQty;
        private SpinEdit suOwnQty;
        private SimpleButton btnAdjustMergedMasterOH;
        private LabelControl labelControl18;

        private void frmInventoryItemAnalysis_Load(object sender, EventArgs e)
        {
            // Takes the start date from the first InventoryParameters row returned.
            deFromDate.DateTime = FDB.InventoryParameters.Select(x=>x.AnaliseDateFrom).FirstOrDefault();
            txtPartnumber.Text = ItemCode;
            txtDescription.Text = Description;
            txtOHQty.Text = CurrentOH.ToString();
            txtConsOHQty.Text = CurrentConsOH.ToString();
            txtUnits.Text = Units.ToString();
            // The quantity boxes multiply by Units: CurrentOH 5 with Units 12 shows 60.
            txtOHQtyUnits.Text = (CurrentOH * Units).ToString();
            txtConsOHQtyUnits.Text = (CurrentConsOH * Units).ToString();
            txtCostPerUnit.Text = (LRC / Units).ToString();
            // Algebraically this is CurrentConsOH times LRC. For example, cons 3, Units 12 and LRC
            // 24 give 3 × 12 × 2 = 72.
            txtTotalCost.Text = (CurrentConsOH * Units * (LRC / Units)).ToString();
            txtAlias.Text = Alias;
            txtColour.Text = AliasColor;
            txtSize.Text = AliasSize;
            txtAliasOHQty.Text = AliasCurrentOH.ToString();
            txtAliasConsOHQty.Text = AliasCurrentConsOH.ToString();
            // The adjust handler later reads this text box back as the warehouse to update.
            txtSelectedWH.Text = InventoryDLLINQ.GetItemWarehouse(ItemCode);
            // The adjust controls stay usable only when the global stock-adjustment flag is set.
            btnAdjustMergedMasterOH.Visible = melvinix.PubClass.InventoryStockAdjustment;

        }

        private void btnAnalize_Click(object sender, EventArgs e)
        {
            AnalizedList = new List<Inventories.ItemAnalysis>();
            if (IsAlias)
            {
                // The item code comes from the editable text box, but the alias comes from the
                // field set by the caller.
                AnalizedList = Inventories.GetItemAnalysis(txtPartnumber.Text.Trim(), Alias, deFromDate.DateTime);
            }
            else
            {
                AnalizedList = Inventories.GetItemAnalysis(txtPartnumber.Text.Trim(), deFromDate.DateTime);
            }
            // Rebinding the source replaces any rows shown by an earlier analysis.
            bsItemAnalysis.DataSource = AnalizedList;

            if (AnalizedList.Count != 0)
            {
                // The last row's running own and consignment balances become the default new
                // quantities for Adjust, in the order the list was returned.
                suOwnQty.Value = (decimal)(AnalizedList.Last().OHQty);
                suConsQty.Value = (decimal)(AnalizedList.Last().ConsOHQty);
            }
            else
            {
                // With no rows, the spin editors keep their earlier values, so Adjust would reuse
                // them.
                XtraMessageBox.Show("No transactions found for this item.", "Analize Item", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The button that triggers this is hidden by the designer settings.
            Inventories.FormatADJDates();
        }




        /// <summary>
        /// Fills the report's seven parameters by position, so the order 0 to 6 must match the
        /// report's parameter list.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            rptStockItemAnalysis rpt = new rptStockItemAnalysis();
            if (IsAlias)
            {
                rpt.bsData.DataSource = AnalizedList; 
                rpt.Parameters[0].Value = Alias;
                // The alias description adds colour and size, for example "Shirt(Col:Red Size:M)".
                rpt.Parameters[1].Value = Description + "(Col:" + AliasColor + " Size:" + AliasSize + ")";
                rpt.Parameters[2].Value = AliasCurrentOH.ToString();
                rpt.Parameters[3].Value = AliasCurrentConsOH.ToString();
                // In the variant branch, parameters 4 and 5 use the variant's quantities
                // multiplied by Units.
                rpt.Parameters[4].Value = (AliasCurrentOH * Units).ToString();
                rpt.Parameters[5].Value = (AliasCurrentConsOH * Units).ToString();
                rpt.Parameters[6].Value = Units.ToString();
            }
            else
            {            
                rpt.bsData.DataSource = AnalizedList;
                rpt.Parameters[0].Value = ItemCode;
                rpt.Parameters[1].Value = Description;
                rpt.Parameters[2].Value = CurrentOH.ToString();
                rpt.Parameters[3].Value = CurrentConsOH.ToString();
                rpt.Parameters[4].Value = (CurrentOH * Units).ToString();
                rpt.Parameters[5].Value = (CurrentConsOH * Units).ToString();
                rpt.Parameters[6].Value = Units.ToString();
            }

            ReportPrintTool print = new ReportPrintTool(rpt);
            // The preview is modal, so the print tool is disposed only after the user closes it.
            print.ShowPreviewDialog();

            print.Dispose();
        }

        /// <summary>
        /// Asks for confirmation, then writes the spin-editor values as the new own and consignment
        /// on-hand for the warehouse in txtSelectedWH.
        /// </summary>
        private void btnAdjustMergedMasterOH_Click(object sender, EventArgs e)
        {
            DialogResult response = XtraMessageBox.Show("Continue to adjust Master On Hand Quantities?",
                "Master Item",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (response == DialogResult.Yes)
            {
                string itemWarehouse = txtSelectedWH.Text.Trim();
                if (IsAlias)
                {
                    Inventories.UpdateAliasOH(Alias, Convert.ToDouble(this.suOwnQty.Value), itemWarehouse.Trim());
                    Inventories.UpdateAliasConsOH(Alias, Convert.ToDouble(this.suConsQty.Value), itemWarehouse.Trim());
                    // After the alias's own and consignment figures are set, all aliases of
                    // ItemCode are updated.
                    Inventories.UpdateAllAliasOH(ItemCode);
                    // The logged transaction carries only the own quantity, not the consignment
                    // quantity.
                    InventoryDL.InsertInventoryTransaction(itemWarehouse.Trim(), Alias, Convert.ToDouble(this.suOwnQty.Value), "Adjustment");
                }
                else
                {
                    InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(
                        ItemCode, 
                        Convert.ToDouble(this.suOwnQty.Value), 
                        itemWarehouse.Trim(), 
                        null);

                    InventoryDL.UpdateInventoryWarehouseQtyOHNewQtyCons(
                        ItemCode, 
                        Convert.ToDouble(this.suConsQty.Value), 
                        itemWarehouse.Trim(), 
                        null);

                    // The item-level updates, each tagged with the source text, run only after
                    // both warehouse quantities have been written.
                    InventoryDL.UpdateInventoryQtyFromWarehouse(
                        ItemCode, 
                        "Inv Item Analysis", 
                        null);

                    InventoryDL.UpdateInventoryQtyFromWarehouseCons(
                        ItemCode, 
                        "Inv Item Analysis", 
                        null);

                    InventoryDL.InsertInventoryTransaction(itemWarehouse.Trim(), ItemCode, Convert.ToDouble(this.suOwnQty.Value), "Adjustment");
                }
            }
        }


    }
}
