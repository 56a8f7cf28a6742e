/*
 * Handles the invoice form's lay-by, invoice-date and loyalty-discount buttons, and keeps the
 * line-item grid's quantity, price, unit, discount and currency cells consistent as they are
 * edited. Grid events store the focused row in SelectedRow, and CalculateLineTotals recomputes the
 * totals for that row, so it relies on SelectedRow pointing at the row just edited.
 * gVLineItems_CellValueChanged picks a branch from the changed column's handle and writes the
 * dependent cells. The CellChanging and ChangedByLocal fields decide which derived values are
 * recomputed. UserRights and SetUpGrid decide which columns are shown, in what order, and which
 * can be edited, from the user's rights and the invoice's state.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.Data.Linq;

using MelvinixDataLib;
using MelvinixAccount;
using MelvinixGC;
using MelvinixBackorder;
using MelvinixTransfers;
using MelvinixReports;
using MelvinixPrinting;
using MelvinixVouchers;
using MelvinixTasks;
using MelvinixMyBonus;
using MelvinixLayBy;
using MelvinixFAC;
using MelvinixDMS;

namespace MiraLin
{
    public partial class frmInvoiceN : DevExpress.XtraEditors.XtraForm
    {

        #region LayBy

        /// <summary>
        /// Runs the checks in a fixed order: complete client details, then a valid ID number, then
        /// any existing agreement, then the deposit. Each failed check shows a message and returns.
        /// The agreement form opens only once every check has passed.
        /// </summary>
        private void btnLayBy_Click(object sender, EventArgs e)
        {
             if (MiraLin.Classes.InvoiceClass.CheckClientDetailForFinance(IVH.CustomerNumber) == false)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Your client detail is not complete!!.\n\nPlease make sure that ALL physical address fields, Name, Surname, Initials, ID number, Cell number and Email address details are available.", "Finance", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            else if (MiraLin.Classes.InvoiceClass.IsClientIDValid(IVH.CustomerNumber) == false)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Client ID number is not a valid ID Number! Please verify the ID number", "Finance", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A fresh data context is used for the agreement lookup.
            MelvinixDataContext db = new MelvinixDataContext();

            // An agreement counts only if it is for this invoice, is not cancelled and has a
            // non-zero LayById.
            bool AgreementExists = db.LayByAgreements.Any(x => x.InvoiceNumber == IVH.InvoiceNumber && x.TransCancelled == false && x.LayById != 0);

            // When an agreement already exists, it is shown non-modally for viewing and no new
            // agreement is started.
            if (AgreementExists)
            {
                LayByAgreement LAB = new LayByAgreement();

                // This uses the same filter as the Any check above, so FirstOrDefault finds the
                // agreement that check matched.
                LAB = db.LayByAgreements.Where(x => x.InvoiceNumber == IVH.InvoiceNumber && x.TransCancelled == false && x.LayById != 0).FirstOrDefault();

                MelvinixLayBy.frmViewAgreement view = new MelvinixLayBy.frmViewAgreement();

                view.LayById = LAB.LayById;
                view.Show();

                return;
            }


            // The required deposit is a percentage of the tax-inclusive invoice total, rounded to
            // cents. For example, Inclusive 1500 at 10% gives 150.00, and a Deposit of 100 is then
            // rejected.
            double RequiredDepositPerc = clsLBGeneral.GetDepositPercentages();
            // RequiredDeposit is stored in a form field rather than a local, so the value stays on
            // the form after this handler returns.
            RequiredDeposit = Math.Round(((double)IVH.Inclusive) * RequiredDepositPerc / 100, 2);
            double Deposit = (double)(IVH.Deposit);

            if (Deposit < RequiredDeposit)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Minimum Deposit Required is - R " + RequiredDeposit.ToString("N2") + ". Please make sure Client pays the minimum Required Deposit before LayBy can continue. ", "LayBy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            else
            {

                // The agreement form gets the invoice header object itself and is shown modally.
                MelvinixLayBy.frmLayByAgreement LBA = new MelvinixLayBy.frmLayByAgreement();
                LBA.INV = IVH;
                LBA.ShowDialog();
            }
        }
        #endregion

        #region ChangeInvoiceDate

        /// <summary>
        /// Moves an invoice and its related records to a date the user picks. It asks for
        /// confirmation first, and a cancelled date dialog leaves everything unchanged.
        /// </summary>
        private void btnChangeInvoiceDate_Click(object sender, EventArgs e)
        {
            DialogResult DRes;
            DRes = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Change Invoice Date?", "Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (DRes == DialogResult.Yes)
            {
                using (new MelvinixDataContext())
                {
                    frmSelectDate frmSD = new frmSelectDate();
                    if (frmSD.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    // The single picked date comes from the dialog's DateFrom.
                    DateTime ChangeDate = frmSD.DateFrom;

                    // Three parameterized updates put the same date on the invoice's payments, on
                    // its journal rows described as 'Invoice', and on the header's InvoiceDate and
                    // ClosedDate. Each update matches on the trimmed invoice number and the
                    // customer.
                    db.ExecuteCommand("UPDATE Payment set PaymentDate = {0} WHERE InvoiceNumber = {1} AND CustomerNumber = {2}", ChangeDate, IVH.InvoiceNumber.Trim(), IVH.CustomerNumber);
                    db.ExecuteCommand("UPDATE Journal set JournalDate = {0} WHERE RefInv = {1} AND Client = {2} AND JournalDesc = 'Invoice'", ChangeDate, IVH.InvoiceNumber.Trim(), IVH.CustomerNumber);
                    db.ExecuteCommand("UPDATE InvoiceHeader set InvoiceDate = {0}, ClosedDate = {0} WHERE InvoiceNumber = {1} AND CustomerNumber = {2}", ChangeDate, IVH.InvoiceNumber.Trim(), IVH.CustomerNumber);
                }
                // Reloads the invoice so the form shows the dates just written.
                ExistingInvoice(IVH.InvoiceNumber.Trim());
            }
        }
        #endregion

        #region Links

        /// <summary>
        /// Opens the discount form in edit mode for the current grid line. IsNew is true while the
        /// transaction is still open.
        /// </summary>
        private void bbtnGiveLoyaltyDiscount_ItemClick(object sender, ItemClickEventArgs e)
        {
            InvoiceLine INVLine = (InvoiceLine)bsInvoiceLine.Current;
            MiraLin.frmSpecialDiscount frmSL = new MiraLin.frmSpecialDiscount();
            frmSL.INVLine = INVLine;
            frmSL.IsViewOnly = false;
            frmSL.InvoiceNumber = IVH.InvoiceNumber;
            frmSL.CustomerNumber = IVH.CustomerNumber;
            frmSL.LoyaltyCardNumber = LoyaltyCardNumber;
            frmSL.iInvoiceMax = iInvoiceMax;
            frmSL.IsNew = (IVH.TransactionClosed == true) ? false : true;
            frmSL.ShowDialog();
            // The line is changed only when the form returns OK. It then gets a promotion id, is
            // flagged as a loyalty discount and takes the amount the form chose.
            if (frmSL.DialogResult == DialogResult.OK)
            {
                INVLine.AccrualPomotionId = "WGIF";
                INVLine.IsLoyaltyDiscount = true;
                INVLine.LoyaltyDiscountAmount = frmSL.DiscountAmount;
            }
        }

        /// <summary>
        /// After confirmation, resets the current line's promotion id, loyalty flag and amount.
        /// This undoes what the give-discount handler sets.
        /// </summary>
        private void bbtnRemoveLoyalty_ItemClick(object sender, ItemClickEventArgs e)
        {
            DialogResult DRes;
            DRes = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Remove Loyalty Discount?", "remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DRes == DialogResult.Yes)
            {
                // This assigns the form-level INVLine field, not a local, so the field is left
                // pointing at this line.
                INVLine = (InvoiceLine)bsInvoiceLine.Current;
                INVLine.AccrualPomotionId = "NA";
                INVLine.IsLoyaltyDiscount = false;
                INVLine.LoyaltyDiscountAmount = 0;
            }
        }

        /// <summary>
        /// Refreshes the customer's loyalty card number before opening the discount form view-only.
        /// If that form still returns OK, the line is updated the same way as when a discount is
        /// given.
        /// </summary>
        private void bbtnViewLoyalty_ItemClick(object sender, ItemClickEventArgs e)
        {

            LoyaltyCardNumber = Customers.GetLoyaltyCardNumber(IVH.CustomerNumber);
            LoyaltyCardNumber = General.CleanNumber(LoyaltyCardNumber);

            INVLine = (InvoiceLine)bsInvoiceLine.Current;
            MiraLin.frmSpecialDiscount frmSL = new MiraLin.frmSpecialDiscount();
            frmSL.INVLine = INVLine;
            frmSL.IsViewOnly = true;
            frmSL.InvoiceNumber = IVH.InvoiceNumber;
            frmSL.CustomerNumber = IVH.CustomerNumber;
            frmSL.LoyaltyCardNumber = LoyaltyCardNumber;
            frmSL.iInvoiceMax = iInvoiceMax;
            frmSL.IsNew = (IVH.TransactionClosed == true) ? false : true;
            frmSL.ShowDialog();
            if (frmSL.DialogResult == DialogResult.OK)
            {
                INVLine.AccrualPomotionId = "WGIF";
                INVLine.IsLoyaltyDiscount = true;
                INVLine.LoyaltyDiscountAmount = frmSL.DiscountAmount;
            }
        }
        #endregion

        #region gVLineItems

        private void gVLineItems_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // SelectedRow is the row that CalculateLineTotals and the inventory button work on. It
            // is updated on focus change, row click and cell click.
            SelectedRow = e.FocusedRowHandle;
        }

        private void gVLineItems_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
            // The promotion popup appears only for a click in the IsPromotion column on a line
            // flagged as a promotion.
            if (e.Column.FieldName == "IsPromotion")
            {
                InvoiceLine INVLine = (InvoiceLine)bsInvoiceLine.Current;
                if (INVLine.IsPromotion == true)
                {
                    GridHitInfo hitInfo = gVLineItems.CalcHitInfo(e.Location);
                    double[] PromValues = new double[2];
                    // The lookup returns two values for the part and its discounted total. The
                    // first is shown with no decimals and the second with two decimals, then the
                    // popup opens at the mouse position.
                    PromValues = MelvinixMyBonus.clsPromotions.GetValuesForPromItem(INVLine.PartNumber,(double)INVLine.Discounted_Total,INVLine.AliasItemcode);
                    lblMoolhas.Text = PromValues[0].ToString("N0");
                    lblRands.Text = PromValues[1].ToString("N2");
                    ShowPopupControlContainer(Control.MousePosition);
                }
            }
        }

        private void ShowPopupControlContainer(System.Drawing.Point pt)
        {
            popupControlContainer1.ShowPopup(pt);
        }

        private void gVLineItems_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        /// <summary>
        /// The switch keys on the edited column's ColumnHandle. Writing a cell with SetRowCellValue
        /// raises this event again for that cell's column, which is why several branches are
        /// guarded by CellChanging or ChangedByLocal.
        /// </summary>
        private void gVLineItems_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            int rowHandle = e.RowHandle;
            int columnHandle = e.Column.ColumnHandle;
            // A line counts as serialised when its Serialnumber cell is non-blank after trimming.
            bool IsSerial = ((gVLineItems.GetRowCellValue(rowHandle, "Serialnumber")).ToString().Trim() == string.Empty) ? false : true;

            bool MinGPEnabled = InventoryDLLINQ.IsMinGPEnabled();

            switch (e.Column.ColumnHandle)
            {
                // Quantity edits. A serialised line is forced back to quantity 1. Other lines get
                // Total = UnitPrice × Quantity.
                case 4:
                    //qty changed
                    string SerialNumber = (gVLineItems.GetRowCellValue(rowHandle, "Serialnumber")).ToString().Trim();
                    if (IsSerial == true)
                    {
                        double SerialItemQty = Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "Quantity"));
                        if (SerialItemQty != 1)
                        {
                            gVLineItems.SetRowCellValue(rowHandle, "Quantity", 1);
                        }
                    }
                    else
                    {
                        double Total = Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "UnitPrice")) * Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "Quantity"));

                        // UnitQty is derived from Quantity only when Quantity is the cell being
                        // edited. For example, Quantity 3 with Units 6 writes UnitQty 18.
                        if (CellChanging == 4)
                        {
                            double QtyByUnits = Math.Round(Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "Quantity")) * Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "Units")), 2);
                            gVLineItems.SetRowCellValue(rowHandle, "UnitQty", QtyByUnits);
                        }

                        gVLineItems.SetRowCellValue(rowHandle, "Total", Total);
                        CalculateLineTotals();
                    }
                    break;
                // Unit price edits.
                case 5:
                    //UnitPrice changed
                    if (MinGPEnabled == true)
                    {
                        double UnitPrice = Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "UnitPrice"));
                        double Quantity = Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "Quantity"));
                        double Discount = Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "Discount"));
                        double MinGP = InventoryDLLINQ.GetMinGP();
                        double TaxRate = (Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "TAX")) / 100) + 1;
                        double CostPrice = Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "CostPrice"));
                        double UnitAmount = UnitPrice / TaxRate;

                        double Profit = UnitAmount - CostPrice;
                        double GP = Math.Round((((UnitAmount - CostPrice) / UnitAmount) * 100), 2);

                        if (GP < MinGP)
                        {
                            UnitAmount = CostPrice / (1 - (MinGP / 100));
                            UnitPrice = UnitAmount * TaxRate;
                            gVLineItems.SetRowCellValue(rowHandle, "UnitPrice", Math.Round(UnitPrice, 2));
                        }
                        // The line discount is cleared whenever minimum GP is on, even if the
                        // price was not raised.
                        gVLineItems.SetRowCellValue(rowHandle, "Discount", 0);
                    }
                    // When the local price changed with the currency toggle on, IntUnitPrice is
                    // set from it. For example, 180 at ExchangeRate 18 gives 10.00. ChangedByLocal
                    // is then cleared so the case-14 branch does not convert the value back.
                    if (IsInternational == true && tgSwitchCurrency.IsOn==true && ChangedByLocal==true)
                    {
                        double Total = Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "UnitPrice"));

                            decimal DiscountedTot = Math.Round((Convert.ToDecimal(Total) / ((decimal)(IVH.ExchangeRate))), 2);
                            gVLineItems.SetRowCellValue(rowHandle, "IntUnitPrice", DiscountedTot);
                        ChangedByLocal = false;
                    }

                    // PriceByUnit follows UnitPrice only when UnitPrice is the cell being edited.
                    // For example, 15 with Units 6 gives 2.50.
                    if (CellChanging == 5)
                    {
                        double UnitPrice = Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "UnitPrice"));
                        double Units = Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "Units"));
                        double PriceByUnit = Math.Round((UnitPrice / Units), 2);

                        gVLineItems.SetRowCellValue(rowHandle, "PriceByUnit", PriceByUnit);
                    }
                    CalculateLineTotals();
                    
                    break;
                // When UnitQty is the edited cell, a serialised line is held at 1. For other
                // lines, Quantity is recomputed as UnitQty / Units, so 12 with Units 6 gives 2. If
                // CellChanging holds another handle, such as 4 while case 4 writes UnitQty, only
                // the totals are recalculated.
                case 21:  //UnitQty

                    if (CellChanging == 21)
                    {
                        if (IsSerial == true)
                        {
                            double UnitQty = Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "UnitQty"));
                            if (UnitQty != 1)
                            {
                                gVLineItems.SetRowCellValue(rowHandle, "UnitQty", 1);
                            }
                        }
                        else
                        {
                            double UnitQty = Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "UnitQty"));
                            double Units = Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "Units"));
                            double Qty = UnitQty / Units;
                            gVLineItems.SetRowCellValue(rowHandle, "Quantity", Qty);
                        }
                    }
                    
                    CalculateLineTotals();

                    break;
                // When PriceByUnit is the edited cell, UnitPrice is rebuilt as PriceByUnit ×
                // Units, rounded to cents. For example, 2.50 × 6 gives 15.00.
                case 22:  //Price By Units
                    if (CellChanging == 22)
                    {

                        double PriceByUnit = Math.Round(Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "PriceByUnit")) * Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "Units")),2);
                       
                        gVLineItems.SetRowCellValue(rowHandle, "UnitPrice", PriceByUnit);
                    }
                    CalculateLineTotals();

                    break;
                // This branch checks the line's Discount. A line with a loyalty discount may not
                // also carry a positive line discount, so the discount is reset to 0.
                case 7:
                    if (Convert.ToBoolean(gVLineItems.GetRowCellValue(rowHandle, "IsLoyaltyDiscount")) == true && Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "Discount"))>0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Selected line has a Special Loyalty Discount selected. Line Discount not allowed unless you clear the Loyalty Discount ", "Discount", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        gVLineItems.SetRowCellValue(rowHandle, "Discount", 0);
                    }
                    else
                    {
                        // Otherwise the discount is capped at the user's maximum from iInvoiceMax.
                        if (Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "Discount")) > iInvoiceMax)
                        {
                            gVLineItems.SetRowCellValue(rowHandle, "Discount", iInvoiceMax);
                        }
                        // With minimum GP on, the discounted exclusive total is compared with
                        // cost. If the margin is too low, the discount is cut to the largest one
                        // that still meets MinGP. For example, 2 × 115 at 15% TAX on inclusive
                        // retail is 200 excl, and 10% discount gives 180. With cost 70 each,
                        // CostTotal is 140 and GP is 22.2%. A MinGP of 25 needs 140 / 0.75 =
                        // 186.67, so the discount becomes (200 − 186.67) / 200 = 6.7%.
                        if (MinGPEnabled == true)
                        {
                            #region Process
                            double UnitPrice = Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "UnitPrice"));
                            double Quantity = Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "Quantity"));
                            double Total = UnitPrice * Quantity;

                            double CostPrice = Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "CostPrice"));
                            double CostTotal = CostPrice * Quantity;


                            double MinGP = InventoryDLLINQ.GetMinGP();
                            double Tax = Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "TAX"));
                            double Discount = Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "Discount"));
                            double Excl = 0;
                            double ExclDiscounted = 0;

                            // Wholesale prices, or prices set up as tax-exclusive, are already
                            // exclusive. Only tax-inclusive retail prices with a positive TAX have
                            // the tax divided out.
                            if (IsWholesale == true || TaxInclusiveRetail == false)
                            {
                                Excl = Total;
                                ExclDiscounted = Excl - ((Excl) * (Discount / 100));
                            }
                            else
                            {
                                if (Tax > 0)
                                {
                                    Excl = Total / ((Tax / 100) + 1);
                                }
                                else
                                {
                                    Excl = Total;
                                }
                                ExclDiscounted = Excl - ((Excl) * (Discount / 100));
                            }

                            double GP = Math.Round(((ExclDiscounted - CostTotal) / ExclDiscounted) * 100, 1);
                            if (GP < MinGP)
                            {
                                double Total2 = ExclDiscounted = CostTotal / (1 - (MinGP / 100));

                                double NewDiscount = ((Excl - Total2) / Excl) * 100;
                                gVLineItems.SetRowCellValue(rowHandle, "Discount", Math.Round(NewDiscount, 1));
                            }
                            #endregion
                        }
                        CalculateLineTotals();
                    }
                    break;
                // International price edits. IntUnitPrice is converted to the local UnitPrice at
                // the invoice's exchange rate, rounded to cents, but only with the toggle off and
                // when the change did not come from the local price.
                case 14:
                    if (IsInternational == true && tgSwitchCurrency.IsOn==false && ChangedByLocal==false)
                    {
                        double Total = Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "IntUnitPrice"));

                            gVLineItems.SetRowCellValue(rowHandle, "UnitPrice", Math.Round(Convert.ToDecimal(Total) * ((decimal)(IVH.ExchangeRate)), 2));
                    }
                    
                    CalculateLineTotals();
                    break;
            }
        }

        /// <summary>
        /// Works on SelectedRow, not on the event's row, so that field must already point at the
        /// edited row. For international invoices it first sets IntTotal and IntDiscountedTotal
        /// from IntUnitPrice, Quantity and Discount.
        /// </summary>
        private void CalculateLineTotals()
        {
            if (IsInternational==true)
            {
                gVLineItems.SetRowCellValue(SelectedRow, "IntTotal", Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "IntUnitPrice")) * Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "Quantity")));
                gVLineItems.SetRowCellValue(SelectedRow, "IntDiscountedTotal", Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "IntTotal")) - ((Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "IntTotal"))) * Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "Discount")) / 100));
            }

            // Total is UnitPrice × Quantity, rounded to cents.
            double Total = Math.Round((Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "UnitPrice")) * Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "Quantity"))), 2);
            gVLineItems.SetRowCellValue(SelectedRow, "Total", Total);

            double TAX = Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "TAX"));
            double Discount = Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "Discount"));

            double Excl = 0;
            double ExclDiscounted = 0;
            // In every branch Discounted_Total works out to Total less Discount percent. The
            // inclusive branch takes the tax out and adds it back, so it keeps tax. For example,
            // Total 230 with 15% TAX and a 10% discount gives (200 − 20) × 1.15 = 207, the same as
            // 230 × 0.9.
            if (IsWholesale == true || TaxInclusiveRetail == false)
            {
                Excl = Total;
                ExclDiscounted = Excl - ((Excl) * Discount / 100);
            }
            else
            {
                if (TAX > 0)
                {
                    Excl = Total / ((TAX / 100) + 1);
                    ExclDiscounted = (Excl - ((Excl) * Discount / 100))*((TAX / 100) + 1);
                }
                else
                {
                    Excl = Total;
                    ExclDiscounted = Excl - ((Excl) * Discount / 100);
                }
                
            }

            gVLineItems.SetRowCellValue(SelectedRow, "Discounted_Total", ExclDiscounted);
        }

        private void bbtnInventoryView_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Opens the inventory view for the part on SelectedRow, not necessarily the row whose
            // button was pressed.
            string PartNumber = gVLineItems.GetRowCellValue(SelectedRow, "PartNumber").ToString();
            MiraLin.clsFormView.ViewInventory(PartNumber);
        }
        #endregion

        private void gVLineItems_ShownEditor(object sender, EventArgs e)
        {
            // BeginInvoke queues the SelectAll on the form's message loop. It runs after the
            // editor finishes showing, so the whole cell text is selected when editing starts.
            BeginInvoke(new Action(() =>
            {
                gVLineItems.ActiveEditor.SelectAll();
            }));
        }
        
        #region UserRights

        /// <summary>
        /// Copies the user's invoice rights into form fields and applies them to the price,
        /// discount, payment-type and supervisor controls. The price columns can be edited only
        /// with the price-override right, and the discount column and box only with the discount
        /// right.
        /// </summary>
        void UserRights()

        {

            iInvoiceMax = melvinix.PubClass.InvoiceMax;
            iInvoiceAmend = melvinix.PubClass.InvoiceAmend;
            iInvoiceDiscount = melvinix.PubClass.InvoiceDiscount;
            iInvoicePriceOverride = melvinix.PubClass.InvoicePriceOverride;

            colUnitPrice.OptionsColumn.AllowEdit = iInvoicePriceOverride;
            colIntUnitPrice.OptionsColumn.AllowEdit = iInvoicePriceOverride;
            colPriceByUnit.OptionsColumn.AllowEdit = iInvoicePriceOverride;
            colDiscount.OptionsColumn.AllowEdit = iInvoiceDiscount;
            
            txtDiscountPerc.Enabled = iInvoiceDiscount;
            cmbPaymentType.Enabled = melvinix.PubClass.PaymentOverride;
            // The supervisor button is hidden for supervisors and shown for everyone else.
            if (melvinix.PubClass.IsSupervisor) { btnSupervisor.Visible = false; } else { btnSupervisor.Visible = true; }
            ISL.btnItemSearch.Enabled = IsSuperVisor;
        }
        #endregion

        #region SetUpGrid
        /// <summary>
        /// Lays out the grid for international or local invoices. Every price column is first
        /// hidden with VisibleIndex −1, and the needed ones are then given positions, so no old
        /// index collides with a new one. With aliases on, Colour and Size take positions 3 and 4,
        /// which pushes every later column two places right.
        /// </summary>
        private void SetUpGrid()
        {
            if (IVH.IsInternational == true)
            {
                colQuantity.Visible = true;

                if (MelvinixDataLib.InventoryDLLINQ.IsAliasesEnabled())
                {
                    colColour.Visible = true;
                    colSize.Visible = true;
                    colColour.VisibleIndex = 3;
                    colSize.VisibleIndex = 4;
                    colQuantity.VisibleIndex = 5;
                }
                else
                {
                    colColour.Visible = false;
                    colSize.Visible = false;
                    colQuantity.VisibleIndex = 3;
                }

                // International layout: only the Int price and total columns are placed, plus
                // Discount and TAX. The currency group is shown and the toggle's off text is the
                // invoice currency.
                colUnitPrice.VisibleIndex = -1;
                colIntUnitPrice.VisibleIndex = -1;
                colTotal.VisibleIndex = -1;
                colIntTotal.VisibleIndex = -1;
                colDiscount.VisibleIndex = -1;
                colDiscounted_Total.VisibleIndex = -1;
                colIntDiscountedTotal.VisibleIndex = -1;
                colTAX.VisibleIndex = -1;
                if (MelvinixDataLib.InventoryDLLINQ.IsAliasesEnabled())
                {
                    colIntUnitPrice.VisibleIndex = 6;
                    colIntTotal.VisibleIndex = 7;
                    colDiscount.VisibleIndex = 8;
                    colIntDiscountedTotal.VisibleIndex = 9;
                    colTAX.VisibleIndex = 10;
                }
                else
                {
                    colIntUnitPrice.VisibleIndex = 4;
                    colIntTotal.VisibleIndex = 5;
                    colDiscount.VisibleIndex = 6;
                    colIntDiscountedTotal.VisibleIndex = 7;
                    colTAX.VisibleIndex = 8;
                }
                grpInternational.Visible = true;
                grpLocal.Visible = false;
                grpCurrency.Visible = true;
                chkAddress2.Visible = false;

                tgSwitchCurrency.Properties.OffText = IVH.Currency;
            }
            else
            {
                colQuantity.Visible = true;
                if (MelvinixDataLib.InventoryDLLINQ.IsAliasesEnabled())
                {
                    colColour.Visible = true;
                    colSize.Visible = true;
                    colColour.VisibleIndex = 3;
                    colSize.VisibleIndex = 4;
                    colQuantity.VisibleIndex = 5;
                }
                else
                {
                    colColour.Visible = false;
                    colSize.Visible = false;
                    colQuantity.VisibleIndex = 3;
                }

                // Local layout: the unit-quantity and price-by-unit columns are placed next to the
                // local price columns.
                colUnitPrice.VisibleIndex = -1;
                colIntUnitPrice.VisibleIndex = -1;
                colTotal.VisibleIndex = -1;
                colIntTotal.VisibleIndex = -1;
                colDiscount.VisibleIndex = -1;
                colDiscounted_Total.VisibleIndex = -1;
                colIntDiscountedTotal.VisibleIndex = -1;
                colTAX.VisibleIndex = -1;
                if (MelvinixDataLib.InventoryDLLINQ.IsAliasesEnabled())
                {
                    colUnitPrice.VisibleIndex = 6;
                    colUnitQty.VisibleIndex = 7;
                    colPriceByUnit.VisibleIndex = 8;
                    colTotal.VisibleIndex = 9;
                    colDiscount.VisibleIndex = 10;
                    colDiscounted_Total.VisibleIndex = 11;
                    colTAX.VisibleIndex = 12;
                }
                else
                {
                    colUnitPrice.VisibleIndex = 4;
                    colUnitQty.VisibleIndex = 5;
                    colPriceByUnit.VisibleIndex = 6;
                    colTotal.VisibleIndex = 7;
                    colDiscount.VisibleIndex = 8;
                    colDiscounted_Total.VisibleIndex = 9;
                    colTAX.VisibleIndex = 10;
                }
                grpInternational.Visible = false;
                grpLocal.Visible = true;
                grpCurrency.Visible = false;
            }

            // A closed invoice that is not new is locked for editing. An open invoice that has
            // been saved is unlocked. Any other state leaves the edit settings as they were,
            // including the ones from UserRights. An unlock here also replaces those user-rights
            // settings.
            if (TransClosed == true && IsNewInvoice == false)
            {
                colDescription.OptionsColumn.AllowEdit = false;
                colQuantity.OptionsColumn.AllowEdit = false;
                colUnitPrice.OptionsColumn.AllowEdit = false;
                colUnitQty.OptionsColumn.AllowEdit = false;
                colPriceByUnit.OptionsColumn.AllowEdit = false;
                colTotal.OptionsColumn.AllowEdit = false;
                colDiscounted_Total.OptionsColumn.AllowEdit = false;

                colIntUnitPrice.OptionsColumn.AllowEdit = false;
                colIntTotal.OptionsColumn.AllowEdit = false;
                colIntDiscountedTotal.OptionsColumn.AllowEdit = false;
                colDiscount.OptionsColumn.AllowEdit = false;
            }

            if (TransClosed == false && IsSaved == true)
            {
                colDescription.OptionsColumn.AllowEdit = true;
                colQuantity.OptionsColumn.AllowEdit = true;
                colUnitPrice.OptionsColumn.AllowEdit = true;
                colUnitQty.OptionsColumn.AllowEdit = true;
                colPriceByUnit.OptionsColumn.AllowEdit = true;
                colTotal.OptionsColumn.AllowEdit = true;
                colDiscounted_Total.OptionsColumn.AllowEdit = true;

                colIntUnitPrice.OptionsColumn.AllowEdit = true;
                colIntTotal.OptionsColumn.AllowEdit = true;
                colIntDiscountedTotal.OptionsColumn.AllowEdit = true;
                colDiscount.OptionsColumn.AllowEdit = true;
            }

            // The captions mark prices as exclusive for wholesale or when retail prices are not
            // tax-inclusive, and as inclusive otherwise. This matches the branch
            // CalculateLineTotals takes.
            if (TaxInclusiveRetail == false)
            {
                colUnitPrice.Caption = "Excl Unit Price";
                colTotal.Caption = "Excl Total ";
                colDiscounted_Total.Caption = "Excl Disc Total";
            }
            else
            {
                if (IsWholesale == true)
                {
                    colUnitPrice.Caption = "Excl Unit Price";
                    colTotal.Caption = "Excl Total ";
                    colDiscounted_Total.Caption = "Excl Disc Total";
                }
                else
                {
                    colUnitPrice.Caption = "Incl Unit Price";
                    colTotal.Caption = "Incl Total ";
                    colDiscounted_Total.Caption = "Incl Disc Total";
                }
            }
            colIsProm.Visible = melvinix.PubClass.MyBonusM;
        }
        #endregion
    }
}
