/*
 * Builds a new consignment invoice for one supplier, or reopens a saved one, and shows its usage
 * lines in the grid. The caller sets SuppNum and fAction, and also ConsNum when reopening, before
 * the form loads. Load then takes one of two paths: a new invoice reserves a number from the pool
 * and fills default header values, while an existing one reads its header and lines back by
 * ConsNum. CalculateTotals writes the lines' sum into the header's TransQty, UnitCostPrice and
 * TransTotal fields, which hold the exclusive, VAT and inclusive amounts. Save inserts the header,
 * posts the payable, ageing, purchase-period and journal entries, and pushes changed prices to
 * inventory; Update rewrites those totals for an invoice that already exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Microsoft.VisualBasic;

using MelvinixDataLib;

namespace MiraLin
{
    public partial class frmConsignmentInvoiceC : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Load reads this value: 0 starts a new invoice and 1 opens the one named by ConsNum. Any
        /// other value loads neither. Close only asks for confirmation when this is 0.
        /// </summary>
        public int fAction = 0;
        public string fResult;

        /// <summary>
        /// Stays false until Save succeeds, or is set true when an existing invoice is opened.
        /// While it is false, closing a new invoice prompts the user and can release the reserved
        /// number.
        /// </summary>
        public bool bSaved = false;

        /// <summary>
        /// Pool slot that came back with the reserved number. It is handed back when the number is
        /// cancelled on close, or marked as used on save.
        /// </summary>
        public int PoolField = 0;
        public int RecPoolField = 0;

        /// <summary>
        /// Supplier number; it must be set before Load, because every supplier, usage and financial
        /// lookup keys on it.
        /// </summary>
        public string SuppNum;


        public frmConsignmentInvoiceC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form has no control box, so this button is how the user closes it. Only an unsaved
        /// new invoice asks first. Answering No keeps the form open with its number still reserved.
        /// Answering Yes cancels the pool number and then closes.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (bSaved == false)
            {
                if (fAction == 0)
                {
                    DialogResult result1 = DevExpress.XtraEditors.XtraMessageBox.Show("New Consignment Report not saved! Do you want to cancel this Report?", "Save",
                      MessageBoxButtons.YesNo,
                      MessageBoxIcon.Exclamation);

                    if (result1 == DialogResult.Yes)
                    {
                        NumberPool.CancelPoolNumber(ConsNum, PoolField, NumberPool.NumberType.CONSINV);
                        this.Close();
                    }
                }
                else
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// The tax list and the data context are set up before either load path runs.
        /// CalculateTotals runs afterwards, so the header totals always match whichever lines were
        /// loaded.
        /// </summary>
        private void frmConsignmentInvoiceC_Load(object sender, EventArgs e)
        {
            TaxTypeList = new List<MelvinixDataLib.TaxType>();
            TaxTypeList = melvinix.PubClass.MyTaxTypes;
            DB = new MelvinixDataLib.MelvinixDataContext();
            bsReportSupplier.DataSource = MelvinixPrinting.Classes.GenPrinting.GetReportSupplier(SuppNum);
            CSHOrig = new ConsignmentTable();

            switch (fAction)
            {
                case 0:
                    NewConsInv();
                    break;
                case 1:
                    ExistConsInv();
                    break;
            }
            CalculateTotals();
        }

        #region ConsignmentInvoice Script & Controls



        public bool IsNewCons = false;
        public bool IsFromExt = false;

        public bool IsFromExternal = false;

        /// <summary>
        /// Document number of the invoice. The caller supplies it for an existing invoice;
        /// NewConsInv takes it from the number pool.
        /// </summary>
        public string ConsNum = "";


        MelvinixDataLib.MelvinixDataContext DB = new MelvinixDataLib.MelvinixDataContext();
        /// <summary>
        /// Header record bound to the form. Its TransQty, UnitCostPrice and TransTotal fields hold
        /// money totals, not quantities.
        /// </summary>
        MelvinixDataLib.ConsignmentTable CSH = new MelvinixDataLib.ConsignmentTable();
        /// <summary>
        /// Header as it was read when the form opened. UpdateSupplierRecords compares against it.
        /// </summary>
        MelvinixDataLib.ConsignmentTable CSHOrig = new MelvinixDataLib.ConsignmentTable();
        List<MelvinixDataLib.Consignment.ConsignmentReport> CSListN = new List<MelvinixDataLib.Consignment.ConsignmentReport>();
        /// <summary>
        /// A separate fetch of the same lines, kept as the baseline that the edited grid lines are
        /// compared with when prices are pushed to inventory.
        /// </summary>
        List<Consignment.ConsignmentReport> CSListNOrig = new List<Consignment.ConsignmentReport>();
        MelvinixDataLib.SupplierLINQ.SupplierHeaderInfo ThisSupp = new SupplierLINQ.SupplierHeaderInfo();
        double VAT = 0;
        /// <summary>
        /// Taken from the supplier record. When it is false, CalculateTotals adds no VAT.
        /// </summary>
        bool Vatable = true;

        /// <summary>
        /// Row handle kept up to date by the grid's click and focus events. CalculateLineTotals and
        /// the item button act on this row, not on the row the event came from.
        /// </summary>
        int SelectedRow = 0;

        List<MelvinixDataLib.TaxType> TaxTypeList = new List<MelvinixDataLib.TaxType>();

        /// <summary>
        /// The pool returns a string of the form "number,slot". Part 0 becomes ConsNum and part 1
        /// becomes PoolField; there is a half-second pause between the pool calls.
        /// </summary>
        public void NewConsInv()
        {
            try
            {
                NumberPool.CheckPool(NumberPool.PrefixField.CONSINV, NumberPool.NumberField.CONSINV, NumberPool.NumberType.CONSINV);
                System.Threading.Thread.Sleep(500);
                ConsNum = NumberPool.GetNextItemNumber(NumberPool.NumberType.CONSINV, null);
                System.Threading.Thread.Sleep(500);
                string[] poolParts = ConsNum.Split(',');
                ConsNum = poolParts[0].ToString();
                PoolField = Convert.ToInt32(poolParts[1].ToString());
                CSH = new MelvinixDataLib.ConsignmentTable();

                // AddNew on the header binding source creates the record and makes it Current.
                // Fields set on CSH therefore show in the bound editors.
                bsConsignmentHeader.AddNew();
                CSH = (MelvinixDataLib.ConsignmentTable)this.bsConsignmentHeader.Current;

                CSH.ConsInvNo = "";
                CSH.ConsInvDate = DateTime.Now;
                CSH.Destination = "NONE";
                CSH.DocType = "CONSINV";
                CSH.DocumentNo = ConsNum;
                CSH.InvCost = 0;
                CSH.Paid = false;
                CSH.PartNumber = "";
                CSH.SupplierNumber = SuppNum;
                CSH.TransDate = DateTime.Now;
                CSH.TransQty = 0;
                CSH.TransTotal = 0;
                CSH.UnitCostPrice = 0;
                CSH.Warehouse = "NONE";
                // The branch and alias fields are set to "NA" again on save, after EndEdit.
                CSH.BranchCodeFrom = "NA";
                CSH.BranchCodeTo = "NA";
                CSH.AliasItemcode = "NA";

                ThisSupp = new SupplierLINQ.SupplierHeaderInfo();
                ThisSupp = SupplierLINQ.GetSupplierHeaderInfo(SuppNum);
                Vatable = ThisSupp.Vatable;

                // Until the invoice is saved only Save is available, because printing and e-mail
                // need a stored invoice.
                btnSave.Enabled = true;

                btnPrint.Enabled = false;
                btnPreview.Enabled = false;
                btnEmail.Enabled = false;

                CSListN = new List<Consignment.ConsignmentReport>();
                bsConsignmentReport.AddNew();
                CSListN = Consignment.GetConsignmentUsageInfoNew(SuppNum, Consignment.DocType.NEW_CONSINV, false);
                bsConsignmentReport.DataSource = CSListN;

                CSListNOrig = new List<Consignment.ConsignmentReport>();
                CSListNOrig = Consignment.GetConsignmentUsageInfoNew(SuppNum, Consignment.DocType.NEW_CONSINV, false);

                bSaved = false;
            }
            catch (Exception ex)
            {
                // If any step fails, Save is disabled, so a half-initialised invoice cannot be
                // stored.
                btnSave.Enabled = false;
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(), "Consignment Usage Report",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// bSaved is set to true straight away, so closing never prompts and never releases a pool
        /// number. The header is fetched twice: one copy is bound to the form and the other is kept
        /// as the baseline.
        /// </summary>
        public void ExistConsInv()
        {
            bSaved = true;

            CSH = new MelvinixDataLib.ConsignmentTable();

            CSHOrig = new MelvinixDataLib.ConsignmentTable();

            CSH = MelvinixDataLib.Consignment.GetConsignmentUsageInfoHeader(ConsNum);
            CSHOrig = MelvinixDataLib.Consignment.GetConsignmentUsageInfoHeader(ConsNum);

            bsConsignmentHeader.DataSource = CSH;

            ThisSupp = SupplierLINQ.GetSupplierHeaderInfo(SuppNum);
            Vatable = ThisSupp.Vatable;

            CSListN = new List<Consignment.ConsignmentReport>();
            CSListN = Consignment.GetConsignmentUsageInfoLinesNew(ConsNum);
            bsConsignmentReport.DataSource = CSListN;

            CSListNOrig = new List<Consignment.ConsignmentReport>();
            CSListNOrig = Consignment.GetConsignmentUsageInfoLinesNew(ConsNum);


            btnSave.Enabled = false;
            btnPrint.Enabled = true;
            btnPreview.Enabled = true;
            btnEmail.Enabled = true;
            // Update becomes visible so that edited totals can be rewritten for this stored
            // invoice.
            btnUpdate.Visible = true;
        }

        /// <summary>
        /// Sums TransTotal over every line in the grid's list. For example, lines of 100 and 50 at
        /// a rate of 15 give an exclusive 150, VAT 22.5 and inclusive 172.5; when Vatable is false,
        /// VAT stays 0 and inclusive equals 150. The values are set directly on the header object,
        /// so ResetBindings is needed to refresh the total editors.
        /// </summary>
        private void CalculateTotals()
        {
            List<MelvinixDataLib.Consignment.ConsignmentReport> data = bsConsignmentReport.List.OfType<Consignment.ConsignmentReport>().ToList();

            double subT = 0;
            double vatVal = Parameters.GetVAT();
            double vat = 0;
            double inclusive = 0;

            foreach (Consignment.ConsignmentReport s in data)
            {
                double tTotal = Convert.ToDouble(s.TransTotal);

                subT += tTotal;

            }

            if (Vatable)
            {
                vat = Math.Round((subT * (Convert.ToDouble(vatVal) / 100)), 2);
                inclusive = Math.Round((subT + vat), 2);
            }
            else
            {
                inclusive = subT;
            }

            CSH.TransQty = Math.Round(subT, 2);
            CSH.UnitCostPrice = Math.Round(vat, 2);
            CSH.TransTotal = Math.Round(inclusive, 2);
            bsConsignmentHeader.ResetBindings(false);
        }

        /// <summary>
        /// Validate and EndEdit push pending editor values into the header before it is read. After
        /// that the steps run in order: insert the header, mark the usage as paid, payable, ageing,
        /// purchase period, journal, pool, and inventory prices. An exception stops at the failing
        /// step, shows its text and leaves bSaved false with Save still enabled.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Validate();
                bsConsignmentHeader.EndEdit();
                CSH = (MelvinixDataLib.ConsignmentTable)this.bsConsignmentHeader.Current;
                CSH.BranchCodeFrom = "NA";
                CSH.BranchCodeTo = "NA";
                CSH.AliasItemcode = "NA";
                DB.ConsignmentTables.InsertOnSubmit(CSH);
                DB.SubmitChanges();

                Consignment.UpdateUsageInvPaid(SuppNum, ConsNum);


                // These are the exclusive, VAT and inclusive amounts taken from the header's
                // reused fields.
                double dQty = CSH.TransQty;
                double dVat = CSH.UnitCostPrice ?? 0;
                double dTot = CSH.TransTotal;


                FinancialDLLinq.InsertAccPayable(SuppNum, ConsNum, DateTime.Now, ConsNum, DateTime.Now, "CONSINV", DateTime.Now, dQty, dVat, dTot, DateTime.Now, DateTime.Now, DateTime.Now,
                              "", false, false, false, 0.00, Convert.ToDecimal(dTot), false, 0, 0, false, 0, 0, 0, 0, false);


                // TestDate is now, and d2 is its own short date, so the month difference starts at
                // 0. It drops to -1 when today's day is past the supplier's month-end day.
                DateTime TestDate = DateTime.Now;
                double dT = Convert.ToDouble(dTot);
                string d2 = TestDate.ToShortDateString();
                Int64 i = DateAndTime.DateDiff(DateInterval.Month, TestDate, DateTime.Now, FirstDayOfWeek.System, FirstWeekOfYear.System);
                string suppPeriod = "1";
                int supplierMonth = FinancialDL.GetSupplierMonthEnd(SuppNum);
                int monthDay = DateTime.Now.Day;
                Int64 diffDate = DateAndTime.DateDiff("m", DateTime.Now, d2, FirstDayOfWeek.System, FirstWeekOfYear.System);

                if (monthDay > supplierMonth)
                {
                    diffDate = diffDate - 1;
                }

                string ageingPeriod = FinancialDL.GetSupplierAgeingPeriod(SuppNum, TestDate);

                FinancialDL.UpdateSuppAgeingPeriod(SuppNum, dT, "+", ageingPeriod);

                // Worked example: with a month-end day of 25, the 28th gives diffDate -1, which
                // maps to -1 + 13 = 12, so prior-year period "12" is updated. The 10th gives
                // diffDate 0, so this-year period "01" is updated. Periods are padded with a zero
                // to two characters.
                if (diffDate + 1 < 1)
                {
                    int myMonthPeriod = 0;
                    if (diffDate <= -13)
                    {
                        FinancialDL.UpdateSuppPurchPriorY(SuppNum, dT, "01");
                    }
                    else
                    {
                        myMonthPeriod = Convert.ToInt32(diffDate);
                        myMonthPeriod = myMonthPeriod + 13;
                        suppPeriod = myMonthPeriod.ToString();
                        if (suppPeriod.Length < 2) { suppPeriod = "0" + suppPeriod; }
                        FinancialDL.UpdateSuppPurchPriorY(SuppNum, dT, suppPeriod);
                    }
                }
                else
                {
                    suppPeriod = Convert.ToString(diffDate + 1);
                    if (suppPeriod.Length < 2) { suppPeriod = "0" + suppPeriod; }
                    FinancialDL.UpdateSuppPurchThisY(SuppNum, dT, suppPeriod);
                }

                // The journal records the inclusive total as a negative amount.
                FinancialDLLinq.InsertSupplierJournal(SuppNum, "Consignment Invoice", ConsNum, (dT * -1), ConsNum, DateTime.Now, false, "Consignment", "Consignment", 0, melvinix.PubClass.PUserName, false);


                // Only a new invoice holds a reserved pool number, so only a new invoice marks it
                // as used.
                if (fAction == 0)
                {
                    NumberPool.SetAsUsedPoolNumber(PoolField, NumberPool.NumberType.CONSINV);
                }

                bSaved = true;

                // This method catches its own errors, so a failed price update still lets the save
                // message and button changes go through.
                UpdateInventoryCostAndSelling();

                DevExpress.XtraEditors.XtraMessageBox.Show("Consignment Usage Report Saved", "Consignment Usage Report",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);

                btnSave.Enabled = false;
                btnPrint.Enabled = true;
                btnPreview.Enabled = true;
                btnEmail.Enabled = true;
                btnUpdate.Visible = true;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(), "Consignment Usage Report",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Preview, Print and e-Mail all pass the in-memory lines, which include any grid edits,
        /// not lines reread from the database.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            MelvinixPrinting.Classes.ConsignmentUsageReport.PrintConsInvoice(ConsNum, SuppNum, true, CSListN);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            MelvinixPrinting.Classes.ConsignmentUsageReport.PrintConsInvoice(ConsNum, SuppNum, false, CSListN);
        }

        private void btnEmail_Click(object sender, EventArgs e)
        {
            MelvinixPrinting.Classes.ConsignmentUsageReport.EMailConsInvoice(ConsNum, SuppNum, CSListN);
        }

        private void cvCons_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void cvCons_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void cvCons_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        /// <summary>
        /// Only a change in the column whose handle is 8 triggers a recalculation. Edits in any
        /// other column leave cost and totals as they are.
        /// </summary>
        private void cvCons_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            //Calculate Line Cost

            int Row = e.RowHandle;
            int ColumnID = e.Column.ColumnHandle;

            if (ColumnID == 8)
            {
                // The line cost is UnitCost times Units; for example, 2.50 × 6 gives 15.
                double Cost = Convert.ToDouble(cvCons.GetRowCellValue(Row, colUnitCost)) * Convert.ToDouble(cvCons.GetRowCellValue(Row, colUnits));
                cvCons.SetRowCellValue(Row, colItemCost, Cost);

                // CalculateLineTotals works on SelectedRow. It relies on the focus events having
                // already moved SelectedRow to the edited row.
                CalculateLineTotals();
            }

        }

        /// <summary>
        /// TransTotal becomes ItemCost × TransQty. Suggested retail is cost × (1 + markup/100) × (1
        /// + tax/100), rounded by RoundSell. For example, cost 15 with markup 40 and tax 15 gives
        /// 24.15, which rounds to 19. The grid then shows it in red if it differs from
        /// CurrentSelling, and the header totals are recalculated.
        /// </summary>
        private void CalculateLineTotals()
        {
            //Get Values

            string Itemcode = cvCons.GetRowCellValue(SelectedRow, colItemcode).ToString();

            var vatP = MelvinixDataLib.InventoryDLLINQ.GetItemTAXPercentage(Itemcode, TaxTypeList);

            double itemCost = Convert.ToDouble(cvCons.GetRowCellValue(SelectedRow, colItemCost));

            double sTotal = Convert.ToDouble(cvCons.GetRowCellValue(SelectedRow, colItemCost)) * Convert.ToDouble(cvCons.GetRowCellValue(SelectedRow, colTransQty));
            cvCons.SetRowCellValue(SelectedRow, colTransTotal, sTotal);

            double mU = Convert.ToDouble(cvCons.GetRowCellValue(SelectedRow, colCurrentMarkUp));
            double cs = Convert.ToDouble(cvCons.GetRowCellValue(SelectedRow, colCurrentSelling));
            double sR = 0;

            sR = itemCost * ((mU / 100) + 1) * ((vatP / 100) + 1);
            sR = RoundSell(sR);

            cvCons.SetRowCellValue(SelectedRow, colSuggestedRetail, sR);

            CalculateTotals();

        }

        /// <summary>
        /// Prices up to 10 are rounded to the nearest 0.05, with exact halves going up: 7.43
        /// becomes 7.45 and 7.41 becomes 7.40. Larger prices go to the nearest ten minus one: 24.15
        /// becomes 19 and 26 becomes 29. Math.Round sends midpoints to the even ten, so 25 becomes
        /// 19 and 35 becomes 39.
        /// </summary>
        public static double RoundSell(double price)
        {
            decimal newPrice = (decimal)price;
            decimal dec = 0.05M;
            double returnPrice = 0;

            if (price <= 10)
            {
                returnPrice = (double)(newPrice - newPrice % dec + (((newPrice % dec) < dec / 2) ? 0 : dec));
            }
            else
            {
                returnPrice = (Math.Round((price / 10)) * 10 - 1);
            }

            return returnPrice;
        }

        /// <summary>
        /// The editor is not active yet when ShowingEditor fires. BeginInvoke therefore delays
        /// SelectAll until the editor has been shown.
        /// </summary>
        private void cvCons_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            BeginInvoke(
            (Action)(() => cvCons.ActiveEditor.SelectAll()));
        }

        /// <summary>
        /// The SQL overwrites only the three total fields of the stored header that matches
        /// DocumentNo. Inventory prices are updated next, then the journal and payable rows.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            DialogResult result1 = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to update Consignment Invoice?", "Confirmation",
                 MessageBoxButtons.YesNo,
                 MessageBoxIcon.Question);

            if (result1 == DialogResult.Yes)
            {
                try
                {
                    Validate();
                    bsConsignmentHeader.EndEdit();
                    CSH = (MelvinixDataLib.ConsignmentTable)this.bsConsignmentHeader.Current;

                    MelvinixDataLib.MelvinixDataContext db = new MelvinixDataContext();

                    // The {0} to {3} placeholders are passed as command parameters by
                    // ExecuteCommand.
                    db.ExecuteCommand("UPDATE Consignments set TransQty = {0} , UnitCostPrice = {1} , TransTotal = {2} WHERE DocumentNo = {3}", CSH.TransQty, CSH.UnitCostPrice, CSH.TransTotal, CSH.DocumentNo);

                    UpdateInventoryCostAndSelling();
                    UpdateSupplierRecords();
                }
                catch (Exception ex)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(), "Consignment Invoice",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }

        }

        /// <summary>
        /// Journal and payable rows are rewritten only when the exclusive total differs from the
        /// one read on open. The success message is shown whether or not anything was rewritten.
        /// CSHOrig is not reassigned, so later updates still compare against the values read on
        /// open.
        /// </summary>
        private void UpdateSupplierRecords()
        {
            double ogQty = Convert.ToDouble(CSHOrig.TransQty);
            double ogCost = Convert.ToDouble(CSHOrig.UnitCostPrice);
            double ogTotal = Convert.ToDouble(CSHOrig.TransTotal);

            if (CSH.TransQty != CSHOrig.TransQty)
            {
                MelvinixDataLib.MelvinixDataContext db = new MelvinixDataContext();
                var j = db.SupplierJournals.Where(x => x.Supplier.Trim() == CSH.SupplierNumber.Trim() && x.RefInv.ToUpper().Trim() == CSH.DocumentNo.ToUpper().Trim()).FirstOrDefault();
                // The journal keeps the inclusive total with its sign reversed, the same as at
                // save time.
                j.Amount = CSH.TransTotal * -1;
                db.SubmitChanges();

                MelvinixDataLib.AccountsPayable ap = new MelvinixDataLib.AccountsPayable();
                ap = db.AccountsPayables.Where(x => x.PONumber.ToUpper().Trim() == CSH.DocumentNo.ToUpper().Trim() && x.SupplierNumber.Trim() == CSH.SupplierNumber.Trim()).FirstOrDefault();
                ap.SupInvExl = Convert.ToDecimal(CSH.TransQty);
                ap.SupInvVAT = Convert.ToDecimal(CSH.UnitCostPrice);
                ap.SupInvTotal = Convert.ToDecimal(CSH.TransTotal);
                // The balance is reset to the full new inclusive total.
                ap.Balance = Convert.ToDecimal(CSH.TransTotal);
                db.SubmitChanges();
            }

            DevExpress.XtraEditors.XtraMessageBox.Show("Consignment Invoice Updated", "Consignment Invoice",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
        }

        /// <summary>
        /// Each baseline line is matched to the first current line with the same Itemcode, and
        /// baseline lines with no match are skipped. Inventory changes only when the suggested
        /// retail differs at two decimals. Last cost becomes the edited ItemCost, selling becomes
        /// the new suggested retail, and wholesale gets the baseline cost.
        /// </summary>
        private void UpdateInventoryCostAndSelling()
        {
            try
            {
                List<Consignment.ConsignmentReport> data = bsConsignmentReport.List.OfType<Consignment.ConsignmentReport>().ToList();

                foreach (Consignment.ConsignmentReport origCR in CSListNOrig)
                {
                    var cr = data.Find(delegate (Consignment.ConsignmentReport d) { return d.Itemcode == origCR.Itemcode; });
                    if (cr != null)
                    {
                        if (Math.Round(cr.SuggestedRetail, 2) != Math.Round(origCR.SuggestedRetail, 2))
                        {
                            //Update Item Cost & Selling
                            InventoryDL.UpdateInventorySCLastRC(cr.Itemcode, cr.ItemCost);
                            InventoryDL.UpdateInventorySelling(cr.Itemcode, cr.SuggestedRetail);
                            InventoryDLLINQ.UpdateItemWholesalePrice(cr.Itemcode, origCR.ItemCost);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(), "Inventory Prices",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens the inventory view for the item on SelectedRow, which may not be the row whose
        /// button was clicked.
        /// </summary>
        private void bbtnItem_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string Itemcode = cvCons.GetRowCellValue(SelectedRow, colItemcode).ToString();
            clsFormView.ViewInventory(Itemcode);
        }

        /// <summary>
        /// Writes the supplier invoice number typed in the header onto the consignment row and the
        /// payable row that match this DocumentNo. No confirmation or success message is shown.
        /// </summary>
        private void btnUpdateSupplierInv_Click(object sender, EventArgs e)
        {
            try
            {
                Validate();
                bsConsignmentHeader.EndEdit();
                CSH = (MelvinixDataLib.ConsignmentTable)this.bsConsignmentHeader.Current;

                MelvinixDataLib.MelvinixDataContext db = new MelvinixDataContext();

                db.ExecuteCommand("UPDATE Consignments set ConsInvNo = {0}  WHERE DocumentNo = {1}", CSH.ConsInvNo, CSH.DocumentNo);
                db.ExecuteCommand("UPDATE AccountsPayable set SupInvNo = {0} WHERE PONumber = {1}", CSH.ConsInvNo, CSH.DocumentNo);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(), "Consignment Invoice",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        #endregion



    }
}
