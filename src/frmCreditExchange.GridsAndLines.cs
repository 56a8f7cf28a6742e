/*
 * Runs the editing side of a credit exchange note. It either creates a new header with a number
 * taken from the pool or loads an existing one, then binds the header, its credit lines and its
 * replacement invoice lines to binding sources that the two grids show. Edits in gridView1 cap the
 * returned quantity at what is still creditable on the original invoice. Edits in gridView2
 * recompute line totals using a capped discount, and both grids finish by calling CalculateTotals.
 * Scanned items reach AddNewLine, which picks a warehouse and then either merges into an existing
 * line, adds a new one, or asks for colour and size variants through AddAliasLines. CEH, ILine,
 * IsSaved and IsNew are shared form state that SetUpGrid and the handlers read to decide what can
 * still be edited.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MelvinixDataLib;

namespace MiraLin
{
    public partial class frmCreditExchange : DevExpress.XtraEditors.XtraForm
    {
        #region Events

        private void btnRefund_Click(object sender, EventArgs e)
        {
            // The rights check runs before the confirmation prompt, so a user without the right
            // never sees the question.
            if (!melvinix.PubClass.RefundCreditNote)
            {
                XtraMessageBox.Show("You do not have the right to refund credit notes. Ask an administrator to add it to one of your rights groups.", "Access Rights", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (XtraMessageBox.Show("Continue to refund this customer?", "Refund", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                double SelectedTotal = Convert.ToDouble(Math.Round(Totals.InclVATC, 2));


                frmRefund refund = new frmRefund();
                refund.IsFromCust = true;
                refund.InvoiceNumber = NewInvoiceNumber;
                // A balance owed back to the customer shows up as a negative AmountDue, so it is
                // rounded and negated into a positive refund amount; for example, -25.456 becomes
                // -25.46 and then 25.46.
                refund.RefundAmount = Math.Round(Totals.AmountDue, 2) * -1;
                refund.CustNumber = txtCustomerNumber.Text.Trim();
                refund.CustName = CustomerCommDL.GetCustName(txtCustomerNumber.Text.Trim());
                refund.TillName = melvinix.PubClass.TillName;
                refund.UserName = melvinix.PubClass.PUserName;
                refund.CashDrawer = melvinix.PubClass.CashDrawer;
                refund.ShowDialog();

                // The button is disabled once the refund dialog closes, whatever that dialog
                // returned, which stops a second refund from this screen until something enables
                // the button again.
                btnRefund.Enabled = false;
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            string AppDir = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            Help.ShowHelp(this, "file://" + AppDir + "\\MELVINIX USER MANUAL.chm",
           HelpNavigator.Topic, "2291NewCreditExchange.htm");
        }

        private void btnOpenInvoice_Click(object sender, EventArgs e)
        {
            // The button does nothing until the header has a replacement invoice number recorded
            // on it.
            if (CEH.NewInvoiceNumber != string.Empty)
            {
                clsFormView.ViewInvoice(CEH.NewInvoiceNumber);
            }
        }

        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            int rowHandle = e.RowHandle;

            int columnHandle = e.Column.ColumnHandle;

            if (e.Column.ColumnHandle == 5)
            {
                // The edited value is treated as the returned quantity: it is checked against
                // InvoiceQty and CreditQty, and any correction is written to the Quantity cell.
                double qty = Convert.ToDouble(e.Value.ToString());

                double InvQty = Convert.ToDouble(gridView1.GetRowCellValue(rowHandle, "InvoiceQty"));
                double CreditQty = Convert.ToDouble(gridView1.GetRowCellValue(rowHandle, "CreditQty"));

                double UnitPrice = Convert.ToDouble(gridView1.GetRowCellValue(rowHandle, "UnitPrice"));

                if (qty < 0)
                {
                    gridView1.SetRowCellValue(rowHandle, "Quantity", 0.0);
                    return;
                }

                // Only the quantity not yet credited can be returned. For example, with InvoiceQty
                // 5 and CreditQty 2 the maximum is 3, so entering 4 writes 3 back to Quantity.
                // Total is not set in this branch.
                if (qty > (InvQty - CreditQty))
                {

                    double MaxQty = InvQty - CreditQty;
                    gridView1.SetRowCellValue(rowHandle, "Quantity", MaxQty);

                }
                else
                {
                    // A valid quantity sets Total to the unit price times the quantity; for
                    // example, 2 at 10.00 gives 20.00.
                    double NewTotal = UnitPrice * qty;

                    gridView1.SetRowCellValue(rowHandle, "Total", NewTotal);
                }

                CalculateTotals();
            }
        }

        private void gridView2_MouseUp(object sender, MouseEventArgs e)
        {
            // Once the note is saved the line context menu never appears, so invoice lines can't
            // be deleted from a saved note.
            if (!IsSaved)
            {
                if (e.Button != MouseButtons.Right)
                    return;

                GridHitInfo hi = gridView2.CalcHitInfo(e.Location);

                // The delete menu opens only on a right-click over a row indicator, not over a
                // cell.
                if (hi.HitTest != GridHitTest.RowIndicator)
                    return;

                // The field is reset before the lookup so it never keeps the ID of a previously
                // clicked row; the delete menu's handler reads it to know which line to remove.
                SelectedInvRowID = 0;

                int rowHandle = hi.RowHandle;

                SelectedInvRowID = Convert.ToInt32(gridView2.GetRowCellValue(rowHandle, "ILineID"));

                mnuDelete.ShowPopup(MousePosition);

            }
        }

        private void gridView2_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            int rowHandle = e.RowHandle;

            int columnHandle = e.Column.ColumnHandle;

            if (e.Column.ColumnHandle == 7) //Discount
            {
                double Discount = Convert.ToDouble(e.Value.ToString());

                // The discount is capped at MaxDiscount and the capped value is written back to
                // the cell. For example, with MaxDiscount 10, entering 15 stores 10, and a Total
                // of 200 then gives a DiscountedTotal of 180.
                if (Discount > MaxDiscount)
                {
                    Discount = MaxDiscount;
                    gridView2.SetRowCellValue(rowHandle, "Discount", Discount);
                }

                double Total = Convert.ToDouble(gridView2.GetRowCellValue(rowHandle, "Total"));

                double DiscountedTotal = Total - Total * Discount / 100.00;

                gridView2.SetRowCellValue(rowHandle, "DiscountedTotal", DiscountedTotal);
                CalculateTotals();
            }

            if (e.Column.ColumnHandle == 4 || e.Column.ColumnHandle == 5) //Qty or Price
            {
                double Qty = Convert.ToDouble(gridView2.GetRowCellValue(rowHandle, "Quantity"));

                double Discount = Convert.ToDouble(gridView2.GetRowCellValue(rowHandle, "Discount"));

                // Here the cap applies only to this calculation; the Discount cell itself keeps
                // its stored value.
                if (Discount > MaxDiscount)
                {
                    Discount = MaxDiscount;
                }

                double Price = Convert.ToDouble(gridView2.GetRowCellValue(rowHandle, "UnitPrice"));

                // Total is rebuilt from Quantity and UnitPrice, and DiscountedTotal then takes the
                // discount off that total; for example, 3 at 50.00 with 10% gives 150.00 and
                // 135.00.
                double Total = Qty * Price;

                double DiscountedTotal = Total - Total * Discount / 100.00;

                gridView2.SetRowCellValue(rowHandle, "Total", Total);

                gridView2.SetRowCellValue(rowHandle, "DiscountedTotal", DiscountedTotal);


                CalculateTotals();

            }
        }

        private void gridView1_ShownEditor(object sender, EventArgs e)
        {
            // Posting SelectAll through BeginInvoke makes it run after the editor has finished
            // opening, so the whole value is selected and typing replaces it.
            this.BeginInvoke(new Action(() =>
            {
                this.gridView1.ActiveEditor.SelectAll();
            }));
        }

        private void gridView2_ShownEditor(object sender, EventArgs e)
        {
            this.BeginInvoke(new Action(() =>
            {
                this.gridView2.ActiveEditor.SelectAll();
            }));
        }

        #endregion

        #region Methods

        private void SetUpGrid()
        {

            // When aliases are enabled, the colour and size columns are shown in positions 1 and 2
            // of both grids.
            if (InventoryDLLINQ.IsAliasesEnabled())
            {
                colColour.Visible = true;
                colSize.Visible = true;
                colColour.VisibleIndex = 1;
                colSize.VisibleIndex = 2;

                colColour1.Visible = true;
                colSize1.Visible = true;
                colColour1.VisibleIndex = 1;
                colSize1.VisibleIndex = 2;
            }

            // A closed note that was loaded rather than newly created becomes read-only, both in
            // the grids and in the invoice and note text boxes.
            if (CEH.Closed && !IsNew)
            {
                colQuantity.OptionsColumn.AllowEdit = false;
                colQuantity1.OptionsColumn.AllowEdit = false;
                colUnitPrice.OptionsColumn.AllowEdit = false;
                colDiscount.OptionsColumn.AllowEdit = false;

                txtInvoiceNumber.Properties.ReadOnly = true;
                txtNewInvoice.Properties.ReadOnly = true;
                txtNotes.Properties.ReadOnly = true;
            }
            

            // On an unsaved, open note quantities are always editable. Price and discount stay
            // editable only if the user holds the price-override and discount rights. An existing
            // note that is still open matches neither of these blocks, so its columns keep
            // whatever edit state they already had.
            if (!CEH.Closed && !IsSaved)
            {
                colQuantity.OptionsColumn.AllowEdit = true;
                colQuantity1.OptionsColumn.AllowEdit = true;

                colUnitPrice.OptionsColumn.AllowEdit = melvinix.PubClass.InvoicePriceOverride;
                colDiscount.OptionsColumn.AllowEdit = melvinix.PubClass.InvoiceDiscount; ;
            }
        }

        private void NewCreditExchangeNote()
        {
            try
            {
                UserID = melvinix.PubClass.PUserID;
                DefaultWarehouse = melvinix.PubClass.PMyDefaultWH;

                // The number pool is checked for the COEX series before a number is drawn from it.
                NumberPool.CheckPool(NumberPool.PrefixField.COEX, NumberPool.NumberField.COEX, NumberPool.NumberType.COEX);
                System.Threading.Thread.Sleep(500);
                CreditExchangeNumber = NumberPool.GetNextItemNumber(NumberPool.NumberType.COEX, null);
                System.Threading.Thread.Sleep(500);

                // The pool returns a comma-separated value. The part before the first comma
                // becomes the note number and the second part is parsed as an integer into
                // PoolField, so a value without a comma or with a non-numeric second part raises
                // an exception here.
                string[] InArray = CreditExchangeNumber.Split(',');

                CreditExchangeNumber = InArray[0].ToString();
                PoolField = Convert.ToInt32(InArray[1].ToString());

                IsSaved = false;
                      
                // Each new note gets a fresh data context. CEH is replaced by the object that
                // AddNew puts on the binding source, so the fields set below go onto the bound
                // header.
                FDB = new MelvinixDataContext();
                CEH = new CreditExchangeHeader();
                bsCreditExchangeHeader.AddNew();
                CEH = (CreditExchangeHeader)bsCreditExchangeHeader.Current;

                // Every text field starts empty, every amount starts at zero and every flag starts
                // false, so the header begins in a known state as an open, uninvoiced note before
                // any lines are added.
                CEH.CreditExchangeNumber = CreditExchangeNumber;
                CEH.InvoiceNumber = string.Empty;
                CEH.InvInvoiceDate = DateTime.Now;
                CEH.PaymentType = String.Empty;
                CEH.NewInvoiceNumber = string.Empty;
                CEH.ExchInvDate = DateTime.Now;
                CEH.UserName = melvinix.PubClass.PUserName;
                CEH.CreditExchangeDate = DateTime.Now;
                CEH.CustomerNumber = string.Empty;
                CEH.CustomerName = string.Empty;
                CEH.Address1 = string.Empty;
                CEH.Address2 = string.Empty;
                CEH.Address3 = string.Empty;
                CEH.Address4 = string.Empty;
                CEH.AddressCode = string.Empty;
                CEH.Warehouse = string.Empty;
                CEH.Salesman = string.Empty;
                CEH.Notes = String.Empty;
                CEH.NoVat = false;
                CEH.IsWholeSale = false;

                CEH.ExclusiveCred = 0.00;
                CEH.VATCred = 0.00;
                CEH.InclusiveCred = 0.00;
                CEH.ExclusiveInv = 0.00;
                CEH.VATInv = 0.00;
                CEH.InclusiveInv = 0.00;
                CEH.TotalExchange = 0.00;
                CEH.Closed = false;
                CEH.Invoiced = false;
                CEH.PaymentMethod = string.Empty;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void LoadScanLine()
        {
            pnlScanLine.Visible = true;

            for (int X = 0; X < pnlScanLine.Controls.Count; X++)
            {
                pnlScanLine.Controls.RemoveAt(X);
            }

            // The scan-line control is docked to fill the panel and told whether the sale is
            // wholesale before focus moves to its scan box, ready for the next scan.
            ISL.Dock = DockStyle.Fill;

            pnlScanLine.Controls.Add(ISL);

            ISL.IsWholesale = IsWholesale;

            ISL.txtScanLine.Focus();

        }

        private void AddNewLine(InventoryDLLINQ.ItemScannedLine Line)
        {
            // Serial items are refused outright, and the early return also skips CalculateTotals.
            if (Line.IsSerialItem)
            {
                XtraMessageBox.Show("Not allowed to exchange a serial item!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                // When the scanned item's warehouse differs from the user's default warehouse and
                // the item also exists in the default one, the line is moved to the default
                // warehouse if that warehouse holds stock or consignment stock. If it holds
                // neither, the line still moves there when the scanned warehouse is empty as well.
                // The scanned warehouse is kept only when the default has no stock and the scanned
                // one has some.
                if (string.Compare(UserDefaultWH.Trim().ToUpper(), Line.ItemWarehouse.Trim().ToUpper(), StringComparison.Ordinal) != 0)
                {
                    if (InventoryDLLINQ.IsItemInWarehouse(Line.ItemCode, UserDefaultWH.Trim().ToUpper()))
                    {
                        double OHQty = InventoryDL.GetInventoryWHOHQty(Line.ItemCode, UserDefaultWH.Trim().ToUpper());
                        double OHQtyCons = InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode, UserDefaultWH.Trim().ToUpper());

                        if (OHQty <= 0 && OHQtyCons <= 0)
                        {

                            double MainOHQty = InventoryDL.GetInventoryWHOHQty(Line.ItemCode, Line.ItemWarehouse.Trim().ToUpper());
                            double MainOHQtyCons = InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode, Line.ItemWarehouse.Trim().ToUpper());

                            if (MainOHQty <= 0 && MainOHQtyCons <= 0)
                            {
                                Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
                            }
                        }
                        else
                        {
                            Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
                        }
                    }

                }

                // Items flagged NotTally that are not aliases always get a line of their own, even
                // when the same part number is already on the note.
                if (Line.NotTally && !Line.IsAlias)
                {
                    ILine = new CreditExchangeInvoiceLine();
                    bsCreditExchangeInvoiceLines.AddNew();
                    ILine = (CreditExchangeInvoiceLine)bsCreditExchangeInvoiceLines.Current;

                    ILine.CreditExchangeNumber = CreditExchangeNumber;
                    ILine.PartNumber = Line.ItemCode;
                    // A description longer than 49 characters is cut to its first 48; for example,
                    // a 60-character description keeps 48 characters, and one of 49 or fewer is
                    // kept whole.
                    ILine.Description = Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description;
                    ILine.Quantity = 1;
                    ILine.UnitPrice = Math.Round(Line.UnitPrice, 2);
                    ILine.Total = Math.Round(Line.UnitPrice, 2);
                    ILine.Discount = 0;
                    ILine.DiscountedTotal = Math.Round(Line.UnitPrice, 2);
                    ILine.Serialnumber = string.Empty;
                    ILine.IsConsignment = Line.IsConsignment;
                    ILine.InvQty = 0;
                    ILine.ConsQty = 0;
                    ILine.Warehouse = Line.ItemWarehouse;
                    ILine.TAX = Convert.ToDouble(Line.TaxPercentage);
                    ILine.IsAlias = Line.IsAlias;
                    ILine.Colour = "NA";
                    ILine.Size = "NA";
                    ILine.AliasItemcode = "NA";

                    CEH.CreditExchangeInvoiceLines.Add(ILine);
                    bsCreditExchangeInvoiceLines.DataSource = CEH.CreditExchangeInvoiceLines;
                }
                else if (!Line.IsAlias || Line.IsAliasOnly)
                {
                    object item;

                    if (Line.IsAliasOnly)
                    {
                        item = bsCreditExchangeInvoiceLines.List.OfType<CreditExchangeInvoiceLine>().ToList()
                        .Find(f => f.AliasItemcode == Line.AliasItemCode);
                    }
                    else
                    {
                        item = bsCreditExchangeInvoiceLines.List.OfType<CreditExchangeInvoiceLine>().ToList()
                        .Find(f => f.PartNumber == Line.ItemCode);
                    }


                    int Pos = bsCreditExchangeInvoiceLines.IndexOf(item);

                    if (Pos > -1)
                    {
                        double tot = 0.00;

                        // Moving Position makes the matched line the binding source's Current
                        // item, which is how ILine gets hold of it.
                        bsCreditExchangeInvoiceLines.Position = Pos;

                        ILine = new CreditExchangeInvoiceLine();
                        ILine = (CreditExchangeInvoiceLine)bsCreditExchangeInvoiceLines.Current;

                        ILine.Quantity = ILine.Quantity + 1;

                        if (Line.UnitPrice != 0.00)
                        {
                            // The line total is rebuilt from the scanned unit price, not the price
                            // stored on the line; for example, a third scan at 20.00 sets Total to
                            // 60.00.
                            ILine.Total = Math.Round(Convert.ToDouble(Line.UnitPrice * ILine.Quantity), 2);
                        }
                        else
                        {
                            ILine.Total = Math.Round(Convert.ToDouble(Line.UnitPrice * ILine.Quantity), 2);
                        }

                        // Wholesale totals take the discount straight off. Retail lines with tax
                        // strip the tax, apply the discount and then add the tax back. For
                        // example, a Total of 115 at 15% tax and 10% discount gives 100, then 90,
                        // then 103.50.
                        if (CEH.IsWholeSale)
                        {
                            tot = ILine.Total.Value;
                            ILine.DiscountedTotal = tot - tot * ILine.Discount.Value / 100.00;
                        }
                        else
                        {
                            if (ILine.TAX <= 0)
                            {
                                tot = (ILine.Total.Value);

                                ILine.DiscountedTotal = tot - tot * ILine.Discount.Value / 100.00;
                            }
                            else
                            {
                                tot = (ILine.Total.Value / ((ILine.TAX / 100) + 1));

                                ILine.DiscountedTotal = ((tot - tot * ILine.Discount.Value / 100.00) * ((ILine.TAX / 100) + 1));
                            }

                        }
                    }
                    else if (Pos == -1)
                    {
                        ILine = new CreditExchangeInvoiceLine();
                        bsCreditExchangeInvoiceLines.AddNew();
                        ILine = (CreditExchangeInvoiceLine)bsCreditExchangeInvoiceLines.Current;

                        ILine.CreditExchangeNumber = CreditExchangeNumber;
                        ILine.PartNumber = Line.ItemCode;
                        ILine.Description = Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description;
                        ILine.Quantity = 1;
                        ILine.UnitPrice = Math.Round(Line.UnitPrice, 2);
                        ILine.Total = Math.Round(Line.UnitPrice, 2);
                        ILine.Discount = 0;
                        ILine.DiscountedTotal = Math.Round(Line.UnitPrice, 2);
                        ILine.Serialnumber = string.Empty;
                        ILine.IsConsignment = Line.IsConsignment;
                        ILine.InvQty = 0;
                        ILine.ConsQty = 0;
                        ILine.Warehouse = Line.ItemWarehouse;
                        ILine.TAX = Convert.ToDouble(Line.TaxPercentage);
                        ILine.IsAlias = Line.IsAlias;

                        // An alias-only scan fills colour, size and alias code from the alias
                        // record. Other scans store "NA" in all three fields.
                        if (Line.IsAliasOnly)
                        {
                            Inventories.InventoryAliasList InvAlias = new Inventories.InventoryAliasList();
                            InvAlias = Inventories.GetAlias(Line.AliasItemCode);

                            ILine.Colour = InvAlias.Colour;
                            ILine.Size = InvAlias.Size;
                            ILine.AliasItemcode = Line.AliasItemCode;
                        }
                        else
                        {
                            ILine.Colour = "NA";
                            ILine.Size = "NA";
                            ILine.AliasItemcode = "NA";
                        }

                        CEH.CreditExchangeInvoiceLines.Add(ILine);
                        bsCreditExchangeInvoiceLines.DataSource = CEH.CreditExchangeInvoiceLines;
                    }
                }
                else if (Line.IsAlias)
                {
                    // Items that have variants go through the selection dialog instead of being
                    // added directly; totals are still recalculated below after it returns.
                    AddAliasLines(Line);
                }
            }

            CalculateTotals();
        }

        private void AddAliasLines(InventoryDLLINQ.ItemScannedLine Line)
        {
            // The list is reset on each call, so only the variants picked in this dialog are
            // processed.
            InvAliases = new List<Inventories.InventoryAliasList>();

            frmSelectAliases frm = new frmSelectAliases();

            frm.Description = Line.Description;
            frm.ItemCode = Line.ItemCode;

            frm.ShowDialog();

            // Cancelling the dialog adds nothing.
            if (frm.DialogResult == DialogResult.OK)
            {
                InvAliases = frm.InvAliases;

                foreach (Inventories.InventoryAliasList item in InvAliases)
                {
                    double tot = 0.00;

                    // Each chosen variant is matched to an existing line by its alias code.
                    var ExistingLine = bsCreditExchangeInvoiceLines.List.OfType<CreditExchangeInvoiceLine>().ToList()
                          .Find(f => f.AliasItemcode == item.Alias);

                    int Pos = bsCreditExchangeInvoiceLines.IndexOf(ExistingLine);

                    if (Pos > -1)
                    {
                        bsCreditExchangeInvoiceLines.Position = Pos;

                        ILine = new CreditExchangeInvoiceLine();
                        ILine = (CreditExchangeInvoiceLine)bsCreditExchangeInvoiceLines.Current;

                        // An existing variant line grows by the quantity chosen in the dialog.
                        ILine.Quantity = ILine.Quantity + item.Qty;

                        if (Line.UnitPrice != 0.00)
                        {
                            ILine.Total = Math.Round(Convert.ToDouble(Line.UnitPrice * ILine.Quantity), 2);
                        }
                        else
                        {
                            ILine.Total = Math.Round(Convert.ToDouble(Line.UnitPrice * ILine.Quantity), 2);
                        }

                        if (CEH.IsWholeSale)
                        {
                            tot = ILine.Total.Value;
                            ILine.DiscountedTotal = tot - tot * ILine.Discount.Value / 100.00;
                        }
                        else
                        {
                            if (ILine.TAX <= 0)
                            {
                                tot = (ILine.Total.Value);

                                ILine.DiscountedTotal = tot - tot * ILine.Discount.Value / 100.00;
                            }
                            else
                            {
                                tot = (ILine.Total.Value / ((ILine.TAX / 100) + 1));

                                ILine.DiscountedTotal = ((tot - tot * ILine.Discount.Value / 100.00) * ((ILine.TAX / 100) + 1));
                            }
                        }
                    }
                    else
                    {
                        ILine = new CreditExchangeInvoiceLine();
                        bsCreditExchangeInvoiceLines.AddNew();
                        ILine = (CreditExchangeInvoiceLine)bsCreditExchangeInvoiceLines.Current;

                        ILine.CreditExchangeNumber = CreditExchangeNumber;
                        ILine.PartNumber = Line.ItemCode;
                        ILine.Description = Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description;
                        // A new variant line takes the quantity chosen in the dialog, and its
                        // Total is that quantity times the scanned unit price; for example, 4 at
                        // 12.50 gives 50.00.
                        ILine.Quantity = item.Qty;
                        ILine.UnitPrice = Math.Round(Line.UnitPrice, 2);
                        ILine.Total = Math.Round(Convert.ToDouble(Line.UnitPrice * ILine.Quantity), 2);
                        ILine.Discount = 0;

                        if (CEH.IsWholeSale)
                        {
                            tot = ILine.Total.Value;
                            ILine.DiscountedTotal = tot - tot * ILine.Discount.Value / 100.00;
                        }
                        else
                        {
                            if (ILine.TAX <= 0)
                            {
                                tot = (ILine.Total.Value);

                                ILine.DiscountedTotal = tot - tot * ILine.Discount.Value / 100.00;
                            }
                            else
                            {
                                tot = (ILine.Total.Value / ((ILine.TAX / 100) + 1));

                                ILine.DiscountedTotal = ((tot - tot * ILine.Discount.Value / 100.00) * ((ILine.TAX / 100) + 1));
                            }
                        }

                        ILine.Serialnumber = string.Empty;
                        ILine.IsConsignment = Line.IsConsignment;
                        ILine.InvQty = 0;
                        ILine.ConsQty = 0;
                        ILine.Warehouse = Line.ItemWarehouse;
                        ILine.TAX = Convert.ToDouble(Line.TaxPercentage);
                        // The line is marked as an alias and carries the variant's own colour,
                        // size and alias code, which later scans use to match it.
                        ILine.IsAlias = true;
                        ILine.Colour = item.Colour;
                        ILine.Size = item.Size;
                        ILine.AliasItemcode = item.Alias;

                        CEH.CreditExchangeInvoiceLines.Add(ILine);
                        bsCreditExchangeInvoiceLines.DataSource = CEH.CreditExchangeInvoiceLines;
                    }
                }
            }
        }

        private void existingCreditExchangeNote(string CreditExchangeNumber)
        {
            FDB = new MelvinixDataContext();
            CEH = new CreditExchangeHeader();
            // The header is read through a new data context and its credit lines and invoice lines
            // are bound straight from its child collections.
            CEH = FDB.CreditExchangeHeaders.Where(x => x.CreditExchangeNumber == CreditExchangeNumber).FirstOrDefault();
            bsCreditExchangeHeader.DataSource = CEH;
            bsCreditExchangeCreditLines.DataSource = CEH.CreditExchangeCreditLines;
            bsCreditExchangeInvoiceLines.DataSource = CEH.CreditExchangeInvoiceLines;

            btnPrint.Enabled = true;
            btnSave.Enabled = false;
            // Setting IsSaved to true turns off the line delete menu and the open-note edit block
            // in SetUpGrid, and IsNew false lets SetUpGrid lock a closed note, so these flags need
            // to be set before SetUpGrid runs.
            IsSaved = true;
            IsNew = false;

            // An invoiced note can only open its existing invoice; an uninvoiced one can still
            // create an invoice.
            if (CEH.Invoiced)
            {
                btnInvoice.Enabled = false;
                btnOpenInvoice.Visible = true;
            }
            else
            {
                btnInvoice.Enabled = true;
                btnOpenInvoice.Visible = false;
            }
            


        }
        #endregion
    }
}
