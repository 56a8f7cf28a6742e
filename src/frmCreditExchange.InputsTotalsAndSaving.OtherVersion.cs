/*
 * Runs the credit exchange form for one invoice: entering an invoice number loads that invoice's
 * creditable lines, scanning an item adds it as an exchange invoice line, and SaveLines writes the
 * edited lines back to the database. Entering an invoice fills the header object CEH from the
 * looked-up invoice info. It then builds one credit line for each invoice line that still has
 * uncredited quantity and binds that list to the grid before calling LoadScanLine. Scanning an
 * item inserts or increments an exchange invoice line through the data library, then recalculates
 * totals. Every handler catches its exceptions and shows them in a message box instead of
 * rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    partial class frmCreditExchange
    {
        /// <summary>
        /// Commits pending grid edits from both binding sources to FDB. Rows whose ID does not
        /// resolve to a stored row are queued for insert. Rows already attached to FDB are written
        /// as updates by SubmitChanges. Credit lines are saved only when their quantity is
        /// positive, while every invoice line is saved.
        /// </summary>
        private void SaveLines()
        {
            try
            {
                // EndEdit pushes a cell that is still being edited into its bound object, so the
                // value the user typed last is part of the list read below.
                bsCreditExchangeCreditLines.EndEdit();
                List<MelvinixDataLib.CreditExchangeCreditLine> CL = bsCreditExchangeCreditLines.List.OfType<MelvinixDataLib.CreditExchangeCreditLine>().ToList();
                //Add / update lines
                foreach (MelvinixDataLib.CreditExchangeCreditLine CLRow in CL)
                {
                    // Lines loaded from the invoice start at quantity 0, so only lines the user
                    // chose to credit reach the database.
                    if (CLRow.Quantity > 0)
                    {

                        CLine = new MelvinixDataLib.CreditExchangeCreditLine();
                        // The new object is replaced at once by the bound row itself, so CLine is
                        // the grid's own object and the truncation below also changes what the
                        // grid shows.
                        CLine = CLRow;
                        // Descriptions are cut to their first 49 characters, so a 60-character
                        // description keeps 49. A null description throws here, which sends
                        // control to the catch block and stops the remaining rows.
                        if (CLine.Description.Length > 49)
                        {
                            CLine.Description = CLine.Description.Substring(0, 49);
                        }

                        // A row counts as existing when a stored row with the same CNLineID has a
                        // non-null PartNumber.
                        bool CLineExists = FDB.CreditExchangeCreditLines.Where(x => x.CNLineID == CLine.CNLineID).Select(IL => IL.PartNumber).FirstOrDefault() != null;
                        if (CLineExists == false)
                        {
                            FDB.CreditExchangeCreditLines.InsertOnSubmit(CLine);
                        }
                        // Changes are submitted once per row. An exception partway through leaves
                        // the earlier rows saved and skips the rest.
                        FDB.SubmitChanges();

                    }
                }

                // Invoice lines follow the same pattern, with no quantity filter and matching on
                // ILineID.
                bsCreditExchangeInvoiceLines.EndEdit();
                List<MelvinixDataLib.CreditExchangeInvoiceLine> ILs = bsCreditExchangeInvoiceLines.List.OfType<MelvinixDataLib.CreditExchangeInvoiceLine>().ToList();
                foreach (MelvinixDataLib.CreditExchangeInvoiceLine ILRow in ILs)
                {
                    ILine = new MelvinixDataLib.CreditExchangeInvoiceLine();
                    ILine = ILRow;
                    if (ILine.Description.Length > 49)
                    {
                        ILine.Description = ILine.Description.Substring(0, 49);
                    }

                    bool CLineExists = FDB.CreditExchangeInvoiceLines.Where(x => x.ILineID == ILine.ILineID).Select(IL => IL.PartNumber).FirstOrDefault() != null;

                    if (CLineExists == false)
                    {
                        FDB.CreditExchangeInvoiceLines.InsertOnSubmit(ILine);
                    }

                    FDB.SubmitChanges();
                }
            }
            catch (Exception Exc)
            {
                // Shows the inner exception's message when there is one, and otherwise the
                // exception's own message.
                DevExpress.XtraEditors.XtraMessageBox.Show((Exc.InnerException ?? Exc).Message.ToString(), "Credit Exchange", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The ISL control disabling its scan box is taken as the signal that a scanned line is
        /// ready. The handler passes ISL the header's VAT and wholesale flags and the user's
        /// default warehouse, adds ISL's line through AddNewLine, then re-enables and focuses the
        /// box. Re-enabling raises this event again, but the Enabled check turns that second call
        /// into a no-op.
        /// </summary>
        private void txtScanLine_EnabledChanged(object sender, EventArgs e)
        {
            if (!ISL.txtScanLine.Enabled)
            {
                ISL.CustVatable = CEH.NoVat;
                ISL.IsWholesale = CEH.IsWholeSale;
                ISL.ThisWarehouse = UserDefaultWH;
                ISCLine = new MelvinixDataLib.InventoryDLLINQ.ItemScannedLine();
                ISCLine = ISL.ISCLine;
                AddNewLine(ISCLine);
                ISL.txtScanLine.Enabled = true;
                ISL.txtScanLine.Focus();
            }
        }

        /// <summary>
        /// Acts only on Enter, which has key value 13.
        /// </summary>
        private void txtInvoiceNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                try
                {
                    // The number is trimmed and upper-cased, for example " inv12 " becomes
                    // "INV12". The same string is used for the header lookup, the payment method
                    // and the line query.
                    string InvNumber = txtInvoiceNumber.Text.Trim().ToUpper();
                    CreditExchangeInvoiceInfo = MelvinixDataLib.TransactionsDLLinq.GetCredExchCustInfo(InvNumber);
                    CEH.InvoiceNumber = CreditExchangeInvoiceInfo.InvoiceNumber;
                    CEH.InvInvoiceDate = CreditExchangeInvoiceInfo.ClosedDate;
                    CEH.PaymentType = CreditExchangeInvoiceInfo.PaymentType;
                    // The new invoice number, notes, totals and flags are reset here, so a
                    // previously loaded exchange leaves no values behind.
                    CEH.NewInvoiceNumber = string.Empty;
                    CEH.ExchInvDate = DateTime.Now;
                    CEH.UserName = melvinix.PubClass.PUserName;
                    CEH.CreditExchangeDate = DateTime.Now;
                    CEH.CustomerNumber = CreditExchangeInvoiceInfo.CustNumber;
                    CEH.CustomerName = CreditExchangeInvoiceInfo.CustName;
                    CEH.Address1 = CreditExchangeInvoiceInfo.Add1;
                    CEH.Address2 = CreditExchangeInvoiceInfo.Add2;
                    CEH.Address3 = CreditExchangeInvoiceInfo.Add3;
                    CEH.Address4 = CreditExchangeInvoiceInfo.Add4;
                    CEH.AddressCode = CreditExchangeInvoiceInfo.AddCode;
                    CEH.Warehouse = CreditExchangeInvoiceInfo.Warehouse;
                    CEH.Salesman = CreditExchangeInvoiceInfo.SalesPerson;
                    CEH.Notes = string.Empty;
                    CEH.NoVat = CreditExchangeInvoiceInfo.VAT;
                    CEH.IsWholeSale = CreditExchangeInvoiceInfo.IsWholesale;
                    CEH.ExclusiveCred = 0;
                    CEH.VATCred = 0;
                    CEH.InclusiveCred = 0;
                    CEH.ExclusiveInv = 0;
                    CEH.VATInv = 0;
                    CEH.InclusiveInv = 0;
                    CEH.TotalExchange = 0;
                    CEH.Closed = false;
                    CEH.Invoiced = false;
                    CEH.PaymentMethod = MelvinixDataLib.TransactionsDLLinq.GetInvoicePaymentMethod(InvNumber).ToString();

                    //Populate the Credit Exchange Lines that will be shown on the form
                    INVLines = new List<MelvinixDataLib.InvoiceLine>();
                    // Keeps only lines with quantity greater than their credited quantity. For
                    // example, quantity 5 with 5 already credited is left out, while 5 with 2
                    // credited is kept.
                    INVLines = FDB.InvoiceLines.Where(x => x.InvoiceNumber == InvNumber && x.Quantity > Convert.ToDouble(x.CreditQty)).ToList();

                    //This list will hold the lines that need to be added to the Credit Exchange Lines table
                    CreditExchangeCreditLines = new List<MelvinixDataLib.CreditExchangeCreditLine>();

                    foreach (MelvinixDataLib.InvoiceLine INVLine in INVLines)
                    {
                        MelvinixDataLib.CreditExchangeCreditLine CELine = new MelvinixDataLib.CreditExchangeCreditLine();
                        CELine.CreditExchangeNumber = CreditExchangeNumber;
                        CELine.PartNumber = INVLine.PartNumber;
                        CELine.Description = INVLine.Description;
                        CELine.InvoiceQty = INVLine.Quantity;
                        // Quantity starts at 0 so the user enters how many to credit. SaveLines
                        // skips lines left at 0.
                        CELine.Quantity = 0;
                        // The unit price is the discounted line total divided by quantity, rounded
                        // to 2 places, so 100 over 3 gives 33.33. A null Quantity or
                        // Discounted_Total throws on .Value and ends in the message box.
                        CELine.UnitPrice = Math.Round((Double)INVLine.Discounted_Total.Value / (Double)INVLine.Quantity.Value, 2);
                        CELine.Total = 0;
                        CELine.CreditQty = INVLine.CreditQty.Value;
                        CELine.Warehouse = INVLine.Warehouse;
                        CELine.Serialnumber = INVLine.Serialnumber;
                        CELine.TAX = INVLine.TAX;
                        CELine.IsAlias = INVLine.IsAlias;
                        CELine.Colour = INVLine.Colour;
                        CELine.Size = INVLine.Size;
                        CELine.AliasItemcode = INVLine.AliasItemcode;
                        CreditExchangeCreditLines.Add(CELine);
                    }

                    // The header's collection and the grid's data source are given the same line
                    // objects, so grid edits change the objects the header holds.
                    CEH.CreditExchangeCreditLines.Clear();
                    CEH.CreditExchangeCreditLines.AddRange(CreditExchangeCreditLines);
                    bsCreditExchangeCreditLines.DataSource = CreditExchangeCreditLines;

                    LoadScanLine();
                }
                catch (Exception Exc)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show((Exc.InnerException ?? Exc).Message.ToString(), "Credit Exchange", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Handles Enter in the scan box. It resolves the typed code to an item and, for non-serial
        /// items, adds one unit to this exchange's invoice lines. It then recalculates totals.
        /// </summary>
        private void txtScanLine_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                try
                {

                    Boolean SerialItem = false;
                    // The text is read from sender, so the handler works for whichever control it
                    // is wired to.
                    string TempCode = ((Control)sender).Text.Trim();
                    string itemCode = TempCode;
                    string Warehouse;

                    MelvinixDataLib.InventoryDLLINQ.ItemLookup ItemInfo = new MelvinixDataLib.InventoryDLLINQ.ItemLookup();

                    ItemInfo = MelvinixDataLib.InventoryDLLINQ.GetItemCode(TempCode);
                    // When no item is found, itemCode keeps the typed text, and the code below
                    // still recalculates totals when that text is not empty.
                    if (ItemInfo == null)
                    {
                    }
                    else
                    {
                        itemCode = ItemInfo.ItemCode;

                        SerialItem = MelvinixDataLib.InventoryDL.IsSerialInvItem(itemCode);

                        // Serial items are not added here, so nothing but the totals refresh
                        // happens for them.
                        if (SerialItem)
                        {
                        }
                        else
                        {
                            Warehouse = MelvinixDataLib.InventoryDLLINQ.GetItemWarehouse(itemCode);
                            MelvinixDataLib.InventoryDLLINQ.ItemPriceAndCost ItemInfo2 = new MelvinixDataLib.InventoryDLLINQ.ItemPriceAndCost();

                            // The price is looked up using the form's wholesale checkbox and the
                            // VAT flag of the loaded invoice.
                            ItemInfo2 = MelvinixDataLib.InventoryDLLINQ.GetItemPriceAndCosts(itemCode, chkIsWholsale.Checked, false, 0, 0, TaxTypeList, CreditExchangeInvoiceInfo.VAT, "NA");

                            int NotAvailableOnValue = 0;  //Set this default to 0 and if it doesn't get set then it must not be true.
                            double HOQty = MelvinixDataLib.InventoryDL.GetInventoryWHOHQty(itemCode, Warehouse, null);
                            double HOOnOtherWH = MelvinixDataLib.InventoryDL.GetInventoryWHOHQtyCons(itemCode, Warehouse, null);
                            if (HOQty <= 0 && HOOnOtherWH > 0)
                            {
                                NotAvailableOnValue = 1;
                            }

                            // When the item is already on this exchange's invoice lines, NotTally
                            // items get another separate one-unit line. Other items have their
                            // stored quantity raised by one and their values recomputed from the
                            // unit price.
                            if (MelvinixDataLib.TransactionsDLLinq.IsItemInCEInvoiceLine(itemCode, CreditExchangeNumber))
                            {
                                if (ItemInfo2.NotTally)     //To do with inventories
                                {
                                    MelvinixDataLib.TransactionsDLLinq.InsertCreditExchangeInvoiceLine(CreditExchangeNumber, itemCode, ItemInfo2.Description, 1, ItemInfo2.UnitPrice, ItemInfo2.UnitPrice, 0, ItemInfo2.UnitPrice,
                                                                                                      Warehouse, "", false, 0, 0, Convert.ToDouble(ItemInfo2.TaxPercentage));
                                }
                                else
                                {
                                    double DBQty = MelvinixDataLib.TransactionsDLLinq.GetCEInvoiceLineQty(itemCode, CreditExchangeNumber);
                                    // For example, a stored quantity of 2 at unit price 10 becomes
                                    // quantity 3, and both value arguments become 30.
                                    MelvinixDataLib.TransactionsDLLinq.UpdateCreditExchangeInvoiceLinesValueLine(itemCode, CreditExchangeNumber, DBQty + 1, (DBQty + 1) * ItemInfo2.UnitPrice, 0, (DBQty + 1) * ItemInfo2.UnitPrice);
                                }
                            }
                            else
                            {
                                MelvinixDataLib.TransactionsDLLinq.InsertCreditExchangeInvoiceLine(CreditExchangeNumber, itemCode, ItemInfo2.Description, 1, ItemInfo2.UnitPrice, ItemInfo2.UnitPrice, 0, ItemInfo2.UnitPrice,
                                                                                                  Warehouse, "", false, 0, 0, Convert.ToDouble(ItemInfo2.TaxPercentage));
                            }
                        }
                    }

                    // Totals refresh whenever the code is not empty, including for unknown codes
                    // and serial items.
                    if (itemCode != string.Empty)
                    {
                        CalculateTotals();
                    }

                }
                catch (Exception Exc)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show((Exc.InnerException ?? Exc).Message.ToString(), "Credit Exchange", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
