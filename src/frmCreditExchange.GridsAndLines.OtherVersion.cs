/*
 * Builds the exchange side of a credit exchange note from scanned items and keeps the note's
 * totals current. AddNewLine refuses serial items and may move a scan to the user's default
 * warehouse. It then either appends a new invoice line, raises the quantity of a matching line, or
 * passes alias items to AddAliasLines, which asks for variants in a dialog. Every added line goes
 * into both the invoice-line binding source and the header's line collection, and CalculateTotals
 * then sums both grids and updates the text boxes, header fields and Save button.
 * existingCreditExchangeNote loads a saved header instead and rebinds all three binding sources to
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using MelvinixDataLib;
using EASendMail;
using System.Management;
using AccImportExport;
using System.Printing;
using MelvinixReports;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using System.Xml.Serialization;
using DevExpress.Xpo.DB.Helpers;

namespace MiraLin
{
    public partial class frmCreditExchange : DevExpress.XtraEditors.XtraForm
    {
        // ------------------------------------------------------------
        // Add a new line from the scanned item
        // ------------------------------------------------------------
        private void AddNewLine(InventoryDLLINQ.ItemScannedLine Line)
        {
            // Serial items are refused with a message box only, so no line is added and totals are
            // not recalculated.
            if (Line.IsSerialItem)
            {
                XtraMessageBox.Show("Not allowed to exchange a serial item!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Both warehouse codes are trimmed and upper-cased before an ordinal compare, so "
                // wh1" and "WH1" count as the same warehouse and skip this block.
                if (String.Compare(UserDefaultWH.Trim().ToUpper(), Line.ItemWarehouse.Trim().ToUpper(), StringComparison.Ordinal) != 0)
                {
                    var ok = InventoryDLLINQ.IsItemInWarehouse(Line.ItemCode, UserDefaultWH.Trim().ToUpper());
                    if (ok)
                    {
                        double WHOHQty = InventoryDL.GetInventoryWHOHQty(Line.ItemCode, UserDefaultWH.Trim().ToUpper());
                        double consQty = InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode, UserDefaultWH.Trim().ToUpper());

                        // The scan moves to the default warehouse if that warehouse has any
                        // on-hand or consignment stock, or if neither warehouse has any. It keeps
                        // its scanned warehouse only when the default has none and the scanned one
                        // has some. Example: default on-hand 0 and consignment 0, scanned on-hand
                        // 3, so it stays.
                        if (WHOHQty <= 0 && consQty <= 0)
                        {
                            double WHOHQtyO = InventoryDL.GetInventoryWHOHQty(Line.ItemCode, Line.ItemWarehouse.Trim().ToUpper());
                            double consQtyO = InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode, Line.ItemWarehouse.Trim().ToUpper());
                            if (WHOHQtyO <= 0 && consQtyO <= 0)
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

                // A NotTally, non-alias scan always gets its own new line of quantity 1, even when
                // the same part number is already listed, unlike the merging branch below.
                if ((Line.NotTally) && (!Line.IsAlias))
                {
                    ILine = new CreditExchangeInvoiceLine();
                    // AddNew appends a blank item and makes it Current, so the cast picks up that
                    // new row and replaces the instance created just above.
                    bsCreditExchangeInvoiceLines.AddNew();
                    ILine = (CreditExchangeInvoiceLine)bsCreditExchangeInvoiceLines.Current;
                    ILine.CreditExchangeNumber = CreditExchangeNumber;
                    ILine.PartNumber = Line.ItemCode;
                    // Descriptions longer than 49 characters are cut to their first 48, and a
                    // description of exactly 49 is kept whole.
                    ILine.Description = (Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description);
                    ILine.Quantity = 1;
                    // With quantity 1 and zero discount, Total and DiscountedTotal both equal the
                    // rounded unit price. For example, 12.3456 gives 12.35 for all three fields.
                    ILine.UnitPrice = Math.Round(Line.UnitPrice, 2);
                    ILine.Total = Math.Round(Line.UnitPrice, 2);
                    ILine.Discount = 0;
                    ILine.DiscountedTotal = Math.Round(Line.UnitPrice, 2);
                    ILine.Serialnumber = string.Empty;
                    ILine.IsConsignment = Line.IsConsignment;
                    ILine.InvQty = 0;
                    ILine.ConsQty = 0;
                    ILine.Warehouse = Line.ItemWarehouse;
                    ILine.TAX = (double) Line.TaxPercentage;
                    ILine.IsAlias = Line.IsAlias;
                    ILine.Colour = "NA";
                    ILine.Size = "NA";
                    ILine.AliasItemcode = "NA";
                    // The line is also added to the header's collection, and the binding source is
                    // re-pointed at that collection so the grid and the header hold the same
                    // lines.
                    CEH.CreditExchangeInvoiceLines.Add(ILine);
                    bsCreditExchangeInvoiceLines.DataSource = CEH.CreditExchangeInvoiceLines;
                }
                else if ((!Line.IsAlias) || (Line.IsAliasOnly))
                {
                    // An alias-only scan matches an existing line by its alias item code, and any
                    // other non-alias scan matches by part number. The first match wins.
                    object ss = new object();
                    if (Line.IsAliasOnly)
                    {
                        ss = bsCreditExchangeInvoiceLines.List.OfType<CreditExchangeInvoiceLine>().ToList().Find(f => f.AliasItemcode == Line.AliasItemCode);
                    }
                    else
                    {
                        ss = bsCreditExchangeInvoiceLines.List.OfType<CreditExchangeInvoiceLine>().ToList().Find(f => f.PartNumber == Line.ItemCode);
                    }
                    // Find gives null when nothing matches, so IndexOf returns -1 and the new-line
                    // branch below runs.
                    int index = bsCreditExchangeInvoiceLines.IndexOf(ss);

                    if (index > -1)
                    {
                        double Discount = 0;
                        bsCreditExchangeInvoiceLines.Position = index;
                        ILine = new CreditExchangeInvoiceLine();
                        ILine = (CreditExchangeInvoiceLine)bsCreditExchangeInvoiceLines.Current;
                        // A repeat scan adds one to the quantity, and Total is recomputed from the
                        // scanned unit price times the new quantity. For example, 12.35 × 3 =
                        // 37.05.
                        ILine.Quantity = ILine.Quantity + 1;
                        ILine.Total = Line.UnitPrice != 0 ? Math.Round(Convert.ToDouble(Line.UnitPrice * ILine.Quantity), 2) : Math.Round(Convert.ToDouble(Line.UnitPrice * ILine.Quantity), 2);

                        // Wholesale applies the line's discount percent straight to Total. Retail
                        // treats Total as tax-inclusive: it strips tax, applies the discount, then
                        // adds tax back. Example: Total 115, TAX 15, Discount 10 gives 115 / 1.15
                        // = 100, then 90, then 103.5.
                        if (CEH.IsWholeSale)
                        {
                            Discount = ILine.Total.Value;
                            ILine.DiscountedTotal = Discount - (Discount * ILine.Discount.Value / 100);
                        }
                        else
                        {
                            if (ILine.TAX > 0)
                                Discount = ILine.Total.Value / (ILine.TAX / 100 + 1);
                            else
                                Discount = ILine.Total.Value;

                            ILine.DiscountedTotal = ILine.TAX > 0 ? (Discount - (Discount * ILine.Discount.Value / 100)) * (ILine.TAX / 100 + 1) : Discount - (Discount * ILine.Discount.Value / 100);
                        }
                    }
                    else if (index == -1)
                    {
                        // Built like the NotTally line, except that an alias-only scan takes
                        // colour and size from the alias record and stores its alias code for
                        // later matching.
                        ILine = new CreditExchangeInvoiceLine();
                        bsCreditExchangeInvoiceLines.AddNew();
                        ILine = (CreditExchangeInvoiceLine)bsCreditExchangeInvoiceLines.Current;
                        ILine.CreditExchangeNumber = CreditExchangeNumber;
                        ILine.PartNumber = Line.ItemCode;
                        ILine.Description = (Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description);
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
                        ILine.TAX = (double)Line.TaxPercentage;
                        ILine.IsAlias = Line.IsAlias;
                        if (Line.IsAliasOnly)
                        {
                            Inventories.InventoryAliasList Alias = new Inventories.InventoryAliasList();
                            Alias = Inventories.GetAlias(Line.AliasItemCode);
                            ILine.Colour = Alias.Colour;
                            ILine.Size = Alias.Size;
                            ILine.AliasItemcode = Line.AliasItemCode;
                        }
                        else
                        {
                            // Non-alias lines carry "NA" for colour, size and alias code, the same
                            // as lines from the NotTally path.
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
                    // An item that has aliases but was not scanned by one alias code goes through
                    // the variant dialog.
                    AddAliasLines(Line);
                }
                // Totals are recomputed after every add, merge or alias selection, including a
                // cancelled dialog.
                CalculateTotals();
            } 
        }

        /// <summary>
        /// Shows frmSelectAliases modally for the scanned item. On OK, each chosen variant either
        /// merges into the line with the same alias code or becomes a new line with the chosen
        /// quantity. Totals are left to the caller.
        /// </summary>
        private void AddAliasLines(InventoryDLLINQ.ItemScannedLine Line)
        {
            // The list is reset before the dialog opens, so a cancelled dialog leaves it empty and
            // adds nothing.
            InvAliases = new List<Inventories.InventoryAliasList>();
            frmSelectAliases SA = new frmSelectAliases();
            SA.Description = Line.Description;
            SA.ItemCode = Line.ItemCode;
            SA.ShowDialog();
            if (SA.DialogResult == DialogResult.OK)
            {
                InvAliases = SA.InvAliases;
                foreach (Inventories.InventoryAliasList item in InvAliases)
                {
                    double Discount = 0;
                    // Variants are matched only on alias item code, so lines with "NA" never match
                    // a real alias code.
                    CreditExchangeInvoiceLine ss = bsCreditExchangeInvoiceLines.List.OfType<CreditExchangeInvoiceLine>().ToList().Find(f => f.AliasItemcode == item.Alias);
                    int index = bsCreditExchangeInvoiceLines.IndexOf(ss);

                    if (index > -1)
                    {
                        bsCreditExchangeInvoiceLines.Position = index;
                        ILine = new CreditExchangeInvoiceLine();
                        ILine = (CreditExchangeInvoiceLine)bsCreditExchangeInvoiceLines.Current;
                        // An existing variant line grows by the quantity chosen in the dialog. A new
                        // variant line starts at that quantity.
                        ILine.Quantity = ILine.Quantity + item.Qty;
                        // The total is recomputed from the scanned unit price and the grown
                        // quantity. For example, 20.00 × (2 + 3) = 100.00.
                        ILine.Total = Line.UnitPrice != 0 ? Math.Round(Convert.ToDouble(Line.UnitPrice * ILine.Quantity), 2) : Math.Round(Convert.ToDouble(Line.UnitPrice * ILine.Quantity), 2);

                        if (CEH.IsWholeSale)
                        {
                            Discount = ILine.Total.Value;
                            ILine.DiscountedTotal = Discount - (Discount * ILine.Discount.Value / 100);
                        }
                        else
                        {
                            if (ILine.TAX > 0)
                                Discount = ILine.Total.Value / (ILine.TAX / 100 + 1);
                            else
                                Discount = ILine.Total.Value;

                            // The existing line's discount is kept, so a merged variant line is
                            // re-discounted on its new total.
                            ILine.DiscountedTotal = ILine.TAX > 0 ? (Discount - (Discount * ILine.Discount.Value / 100)) * (ILine.TAX / 100 + 1) : Discount - (Discount * ILine.Discount.Value / 100);

                        }
                    }
                    else
                    {
                        ILine = new CreditExchangeInvoiceLine();
                        bsCreditExchangeInvoiceLines.AddNew();
                        ILine = (CreditExchangeInvoiceLine)bsCreditExchangeInvoiceLines.Current;
                        ILine.CreditExchangeNumber = CreditExchangeNumber;
                        ILine.PartNumber = Line.ItemCode;
                        ILine.Description = (Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description);
                        ILine.Quantity = item.Qty;
                        ILine.UnitPrice = Math.Round(Line.UnitPrice, 2);
                        // A new variant line's total is unit price times the dialog quantity, for
                        // example 20.00 × 3 = 60.00, and its discount starts at 0.
                        ILine.Total = Math.Round(Convert.ToDouble(Line.UnitPrice * ILine.Quantity), 2);
                        ILine.Discount = 0;
                        if (CEH.IsWholeSale)
                        {
                            Discount = ILine.Total.Value;
                            ILine.DiscountedTotal = Discount - (Discount * ILine.Discount.Value / 100);
                        }
                        else if (!CEH.IsWholeSale)
                        {
                            if (ILine.TAX > 0)
                                Discount = ILine.Total.Value / (ILine.TAX / 100 + 1);
                            else
                                Discount = ILine.Total.Value;
                            // With the discount at 0, both branches leave DiscountedTotal equal to
                            // Total, apart from floating-point rounding in the retail divide and
                            // multiply.
                            ILine.DiscountedTotal = ILine.TAX > 0 ? (Discount - (Discount * ILine.Discount.Value / 100)) * (ILine.TAX / 100 + 1) : Discount - (Discount * ILine.Discount.Value / 100);
                        }
                        ILine.Serialnumber = string.Empty;
                        ILine.IsConsignment = Line.IsConsignment;
                        ILine.InvQty = 0;
                        ILine.ConsQty = 0;
                        ILine.Warehouse = Line.ItemWarehouse;
                        ILine.TAX = (double) Line.TaxPercentage;
                        // Lines from the dialog are always marked as alias lines and carry the
                        // selected variant's colour, size and alias code.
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


        /// <summary>
        /// Loads a header by number through a fresh data context and binds the header, credit lines
        /// and invoice lines from it. A loaded note counts as saved, so Print is on and Save is
        /// off.
        /// </summary>
        private void existingCreditExchangeNote(string CreditExchangeNumber)
        {
            FDB = new MelvinixDataContext();
            CEH = new CreditExchangeHeader();
            // CEH is replaced by the stored header, so the binding sources below show only what
            // was loaded.
            CEH = FDB.CreditExchangeHeaders.FirstOrDefault(x => x.CreditExchangeNumber == CreditExchangeNumber);
            bsCreditExchangeHeader.DataSource = CEH;
            bsCreditExchangeCreditLines.DataSource = CEH.CreditExchangeCreditLines;
            bsCreditExchangeInvoiceLines.DataSource = CEH.CreditExchangeInvoiceLines;
            btnPrint.Enabled = true;
            btnSave.Enabled = false;
            IsSaved = true;
            IsNew = false;
            // An invoiced note cannot be invoiced again, and it offers the button that opens its
            // invoice instead.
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
        // ------------------------------------------------------------
        // Calculate the credit note Totals
        // ------------------------------------------------------------
        private void CalculateTotals()
        {
            // Totals are read from the binding-source lists, which are what the grids show, and
            // not from the header's collections.
            try
            {
                var InvTotals = new TransactionsDLLinq.ExclVATInl();
                var CreditTotals = new TransactionsDLLinq.ExclVATInl();
                Totals = new TransactionsDLLinq.ExclVATInlALL();

                List<CreditExchangeCreditLine> CreditLines = bsCreditExchangeCreditLines.List.OfType<CreditExchangeCreditLine>().ToList();
                foreach (var item in CreditLines)
                {
                    // Retail credit lines treat Total as VAT-inclusive and back the VAT out, while
                    // wholesale lines treat Total as exclusive and add VAT on. Example: retail
                    // Total 115 at TAX 15 gives 100 / 15 / 115, and wholesale Total 100 at TAX 15
                    // also gives 100 / 15 / 115.
                    CreditTotals.ExclVAT = CreditTotals.ExclVAT + (!CEH.IsWholeSale ? (double)item.Total.Value / ((double)item.TAX / 100 + 1) : (double)item.Total.Value);
                    CreditTotals.VAT = CreditTotals.VAT + (!CEH.IsWholeSale ? Convert.ToDouble(item.Total) - Convert.ToDouble((item.Total.Value / ((Convert.ToDouble(item.TAX) / 100) + 1))) : Convert.ToDouble(((item.Total.Value * (Convert.ToDouble(item.TAX) / 100 + 1))) - Convert.ToDouble(item.Total)));
                    CreditTotals.InclVAT = CreditTotals.InclVAT + (!CEH.IsWholeSale ? Convert.ToDouble(item.Total) : Convert.ToDouble((item.Total.Value * (Convert.ToDouble(item.TAX) / 100 + 1))));
                    CreditTotals.Qty = CreditTotals.Qty + item.Quantity.Value;
                }
                List<CreditExchangeInvoiceLine> InvoiceLines = bsCreditExchangeInvoiceLines.List.OfType<CreditExchangeInvoiceLine>().ToList();

                foreach (var itemI in InvoiceLines)
                {
                    // Invoice lines use the same split as credit lines, but on DiscountedTotal, so
                    // line discounts lower the exchange side.
                    InvTotals.ExclVAT = InvTotals.ExclVAT + (!CEH.IsWholeSale ? (double)itemI.DiscountedTotal.Value / ((double)itemI.TAX / 100 + 1) : (double)itemI.DiscountedTotal.Value);
                    InvTotals.VAT = InvTotals.VAT + (!CEH.IsWholeSale ? Convert.ToDouble(itemI.DiscountedTotal) - Convert.ToDouble((itemI.DiscountedTotal.Value / ((Convert.ToDouble(itemI.TAX) / 100) + 1))) : Convert.ToDouble(((itemI.DiscountedTotal.Value * (Convert.ToDouble(itemI.TAX) / 100 + 1)) - (Convert.ToDouble(itemI.DiscountedTotal)))));
                    InvTotals.InclVAT = InvTotals.InclVAT + (!CEH.IsWholeSale ? Convert.ToDouble(itemI.DiscountedTotal) : Convert.ToDouble((itemI.DiscountedTotal.Value * (Convert.ToDouble(itemI.TAX) / 100 + 1))));
                    InvTotals.Qty = InvTotals.Qty + itemI.Quantity.Value;
                }



                Totals.ExclVATC = CreditTotals.ExclVAT;
                Totals.VATC = CreditTotals.VAT;
                Totals.InclVATC = CreditTotals.InclVAT;
                Totals.TotalCreditQty = CreditTotals.Qty;

                // When invoice lines exist, amount due is invoice inclusive minus credit
                // inclusive, for example 150 − 115 = 35. With none, the invoice figures are zeroed
                // and amount due is the negated credit, for example −115.
                if (InvoiceLines.Count > 0)
                {
                    Totals.ExclVATI = InvTotals.ExclVAT;
                    Totals.VATI = InvTotals.VAT;
                    Totals.InclVATI = InvTotals.InclVAT;
                    Totals.AmountDue = InvTotals.InclVAT - CreditTotals.InclVAT;
                    Totals.TotalInvQty = InvTotals.Qty;
                }
                else
                {
                    Totals.ExclVATI = 0;
                    Totals.VATI = 0;
                    Totals.InclVATI = 0;
                    Totals.AmountDue = CreditTotals.InclVAT * -1;
                    Totals.TotalInvQty = 0;
                }
                // Rounding to two decimals happens only after summing, so the displayed and stored
                // totals can differ slightly from the sum of already-rounded line amounts.
                txtExclCredit.Text = Math.Round(Totals.ExclVATC, 2).ToString("N2");
                txtVATCredit.Text = Math.Round(Totals.VATC, 2).ToString("N2");
                txtInclCredit.Text = Math.Round(Totals.InclVATC, 2).ToString("N2");
                txtExclInv.Text = Math.Round(Totals.ExclVATI, 2).ToString("N2");
                txtVATInv.Text = Math.Round(Totals.VATI, 2).ToString("N2");
                txtInclInv.Text = Math.Round(Totals.InclVATI, 2).ToString("N2");
                txtAmountDue.Text = Math.Round(Totals.AmountDue, 2).ToString("N2");

                TotalCreditQty = Totals.TotalCreditQty;
                TotalInvoiceQty = Totals.TotalInvQty;

                txtTotalCreditQty.Text = TotalCreditQty.ToString("N2");
                txtTotalInvoiceQty.Text = TotalInvoiceQty.ToString("N2");
                // The rounded figures are written back onto the header so they are saved with it.
                CEH.ExclusiveCred = Math.Round(Totals.ExclVATC, 2);
                CEH.VATCred = Math.Round(Totals.VATC, 2);
                CEH.InclusiveCred = Math.Round(Totals.InclVATC, 2);
                CEH.ExclusiveInv = Math.Round(Totals.ExclVATI, 2);
                CEH.VATInv = Math.Round(Totals.VATI, 2);
                CEH.InclusiveInv = Math.Round(Totals.InclVATI, 2);
                CEH.TotalExchange = Math.Round(Totals.AmountDue, 2);

                // Save is enabled only when both the credit quantity and the invoice quantity are
                // above zero, so a note with no exchange lines cannot be saved.
                CreditQtyOK = TotalCreditQty > 0 ? true : false;
                InvoiceQtyOK = TotalInvoiceQty > 0 ? true : false;
                btnSave.Enabled = (CreditQtyOK && InvoiceQtyOK) ? true : false;



            }
            catch (Exception ex)
            {
                // Any exception while summing or writing disables Save and shows its message. Text
                // boxes already updated before the failure keep their new values.
                btnSave.Enabled = false;
                XtraMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
