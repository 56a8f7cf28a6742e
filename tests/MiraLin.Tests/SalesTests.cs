/*
 * Drives the sales screens and sales classes against the database through xUnit facts. Most facts
 * insert their own rows with Exec under codes from NewCode and set the shared melvinix.PubClass
 * values they rely on. Each then either calls a class method directly or shows a form and works it
 * as a cashier would. Form facts pump the WinForms message loop with Application.DoEvents after
 * each action, so the handlers have run before the asserts read the controls. Modal windows that
 * open during a fact are dealt with by a UI-thread timer from AnswerYes, by a local timer or by
 * CloseDialogs. Facts that change a company parameter read the old value first and write it back
 * in a finally block, and stored results are read through a fresh MelvinixDataContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MelvinixDataLib;
using MiraLin.Classes;
using MiraLin.UserControls.Other;
using Xunit;
using static MiraLin.Tests.TestKit;

namespace MiraLin.Tests
{
    /// <summary>
    /// Sales and till, through the classes the sales screens call: the salesman change
    /// of an invoice and a credit note, the due date of a recurring invoice, the printer check
    /// before a receipt is printed, the open-sale, deposit, price-override, quote, credit-note and
    /// loyalty-redemption checks, and the cost lots a sale takes when it is closed.
    /// </summary>
    public class SalesTests
    {
        /// <summary>
        /// Searches every nested child by name, not only the direct children. Single throws when
        /// the name is absent or matches more than one control, so a renamed or duplicated designer
        /// control stops the fact at once instead of letting it check the wrong box.
        /// </summary>
        static Control Find(Control frm, string name) { return frm.Controls.Find(name, true).Single(); }

        /// <summary>Presses Enter in an editor, as the cashier does after typing.</summary>
        static void Enter(Control edit)
        {
            // OnKeyDown is protected, so it is reached through reflection. It raises the editor's
            // KeyDown handlers with Enter as if it had been typed, but no real key message goes
            // through the control's window procedure.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(edit, new object[] { new KeyEventArgs(Keys.Enter) });
            // Work that a handler posts back to the message queue runs only when the queue is
            // pumped. Without this, the asserts after Enter could read the boxes before that work
            // had finished.
            Application.DoEvents();
        }

        /// <summary>
        /// Scanning one VAT-inclusive retail price must split it into exclusive and VAT and then
        /// cap a typed header discount at PubClass.InvoiceMax. The fact first sets the shared
        /// values the form is shown with: the user, a 10% limit, the discount switch and the tax
        /// types.
        /// </summary>
        [Fact]
        public void ANewCashSaleTakesTheCashCustomerAScannedLineWithVatAndCapsTheDiscountAtTheUsersLimit()
        {
            string part = NewCode("P");
            Exec("INSERT INTO Inventory (PartNumber, Barcode, Description, InventoryType, UnitPrice, LastReceivedCost, TaxType, Active, OnHandQty, Units) VALUES ({0}, {0}, 'Test torch', 'GEN', 115.0, 60.0, 'S', 1, 10, 1)", part);   // a retail price, VAT included
            Exec("INSERT INTO InventoryWarehouse (PartNumber, Warehouse, OnHandQty, Active) VALUES ({0}, 'MAIN', 10, 1)", part);
            melvinix.PubClass.PUserName = "admin";
            melvinix.PubClass.InvoiceMax = 10;
            melvinix.PubClass.InvoiceDiscount = true;
            // ToList builds the tax type list before the context is disposed, so PubClass keeps
            // plain objects holding the rows of the TaxTypes table.
            using (MelvinixDataContext db = new MelvinixDataContext())
                melvinix.PubClass.MyTaxTypes = db.TaxTypes.ToList();

            // Collects the captions of any modal forms the timer closes. The fact ends by
            // asserting that the list is empty, so neither the scan nor the discount may raise a
            // prompt.
            List<string> boxes = new List<string>();
            var timer = new Timer { Interval = 100 };
            // A Windows Forms timer ticks on the UI thread, including while a dialog's own modal
            // loop is pumping, so it can reach a dialog that would otherwise block the fact.
            // OpenForms is copied with ToList because closing a form removes it from that
            // collection during the loop. Unlike AnswerYes, this closes the dialog and sets no Yes
            // answer.
            timer.Tick += (s, e) => { foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) if (open.Modal) { boxes.Add(open.Text); open.Close(); } };
            timer.Start();
            // The usings dispose the form first and the timer last, so a prompt raised while the
            // form closes is still caught.
            using (timer)
            using (frmInvoiceN inv = new frmInvoiceN { IType = frmInvoiceN.InvoiceType.CashInvoice })
            {
                // Show rather than ShowDialog keeps the form modeless, so control returns to the
                // fact. The DoEvents after it lets messages queued while the form was loading run
                // before the header is read.
                inv.Show();
                Application.DoEvents();
                // The header shows the new number and the cash customer.
                Assert.StartsWith("INV", Find(inv, "txtInvoiceNumber").Text);
                Assert.Equal("Cash Sale", Find(inv, "txtCustName").Text.Trim());

                // The inserted row uses the part number as its barcode too, so typing it into the
                // scan line finds the item whichever field the lookup matches.
                Control scan = Find(inv, "txtScanLine");
                scan.Text = part;
                Enter(scan);
                // The expected split is 115 / 1.15 = 100.00 exclusive and 15.00 VAT, which assumes
                // that the 'S' tax type is 15%.
                Assert.Equal("100.00", Find(inv, "txtSubTotal").Text);
                Assert.Equal("15.00", Find(inv, "txtVAT").Text);
                Assert.Equal("115.00", Find(inv, "txtInclusive").Text);

                // 15% is beyond the user's 10%: 10% is given.
                Control disc = Find(inv, "txtDiscountPerc");
                disc.Text = "15";
                Enter(disc);
                // The box is rewritten to the capped value with two decimals, rather than being
                // left at 15 while the cap is applied behind it.
                Assert.Equal("10.00", disc.Text);
                // With 10% off, the 100.00 exclusive becomes 90.00, and 90 × 1.15 = 103.50
                // inclusive, so the discount is taken before VAT is added.
                Assert.Equal("90.00", Find(inv, "txtExclusive").Text);
                Assert.Equal("103.50", Find(inv, "txtInclusive").Text);
                // An empty list shows the cap was applied without any prompt. A warning dialog
                // would have been closed by the timer, but its caption would have been recorded
                // here.
                Assert.Empty(boxes);
            }
        }

        /// <summary>
        /// The same InvoiceMax limit must also hold for a per-line discount entered in the grid
        /// cell, not only for the header box.
        /// </summary>
        [Fact]
        public void ALineDiscountTypedInTheGridIsCappedAtTheUsersLimit()
        {
            string part = NewCode("P");
            Exec("INSERT INTO Inventory (PartNumber, Barcode, Description, InventoryType, UnitPrice, LastReceivedCost, TaxType, Active, OnHandQty, Units) VALUES ({0}, {0}, 'Test torch', 'GEN', 100.0, 60.0, 'S', 1, 10, 1)", part);
            Exec("INSERT INTO InventoryWarehouse (PartNumber, Warehouse, OnHandQty, Active) VALUES ({0}, 'MAIN', 10, 1)", part);
            melvinix.PubClass.PUserName = "admin";
            melvinix.PubClass.InvoiceMax = 10;
            List<string> boxes = new List<string>();
            // AnswerYes stops any prompt from blocking the fact. Unlike the first fact, the
            // captions collected here are never asserted.
            using (AnswerYes(boxes))
            using (frmInvoiceN inv = new frmInvoiceN { IType = frmInvoiceN.InvoiceType.CashInvoice })
            {
                inv.Show();
                Application.DoEvents();
                Control scan = Find(inv, "txtScanLine");
                scan.Text = part; Enter(scan);
                // The lines are the main view of the grid named gridControl1. The cast fails if
                // that main view is not a GridView.
                var lines = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)Find(inv, "gridControl1")).MainView;
                // The cashier types 25 into the line's Discount cell; the user's limit is 10.
                lines.FocusedRowHandle = 0;
                // Focusing row 0 and the Discount column before ShowEditor opens the in-place
                // editor on that one cell, as a click would.
                lines.FocusedColumn = lines.Columns["Discount"];
                lines.ShowEditor();
                // The value goes in as text, as a cashier's keystrokes would leave it.
                lines.ActiveEditor.EditValue = "25";
                // CloseEditor posts the value and returns false when validation refuses it. True
                // here means the 25 was accepted and then capped, not rejected.
                Assert.True(lines.CloseEditor());
                Application.DoEvents();
                // Read back after the pump, the cell holds 10, the user's limit, in place of the
                // 25 that was typed.
                Assert.Equal(10.0, Convert.ToDouble(lines.GetRowCellValue(0, "Discount")));
            }
        }

        /// <summary>Answers every modal window (message boxes, questions) with Yes while it runs and keeps their captions.</summary>
        static Timer AnswerYes(List<string> Boxes)
        {
            // A 100 ms Windows Forms timer ticks on the UI thread, even inside a dialog's modal
            // loop, so a question raised by the form is answered within about one tick.
            var timer = new Timer { Interval = 100 };
            // Setting DialogResult on a modal form ends its ShowDialog with that result, so the
            // code that asked carries on as if Yes had been clicked. The caption is recorded first
            // so that a fact can assert which prompt appeared. ToList copies OpenForms because
            // ending a dialog changes that collection.
            timer.Tick += (s, e) => { foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) if (open.Modal) { Boxes.Add(open.Text); open.DialogResult = DialogResult.Yes; } };
            timer.Start();
            // The caller owns the running timer and must dispose it, which also stops it; facts
            // put it in the outer using. Until then, any modal form found open on a tick is
            // answered Yes.
            return timer;
        }

        /// <summary>
        /// Writes a ready-made sale straight into the tables and returns its number, so callers can
        /// adjust the header further. The header is for the CASH customer at an exchange rate of 1,
        /// with 100 exclusive, 15 VAT and 115 inclusive. The one line is a single 'TORCH' at 100
        /// from warehouse MAIN. Closed fills TransactionClosed, and the invoice and closed dates
        /// both take the current time.
        /// </summary>
        static string AccountSaleWithTorch(bool Closed)
        {
            string inv = NewCode("IV");
            Exec("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, CustomerName, AccountNumber, PaymentType, Salesman, InvoiceDate, ClosedDate, SubTotal, Exclusive, VAT, Inclusive, DiscountPerc, TransactionClosed, Cancelled, NoVat, IsWholesale, IsInternational, ExchangeRate, Batched) " +
                 "VALUES ({0}, 'CASH', 'Cash Sale', 'CASH', 'Cash', 'admin', {1}, {1}, 100, 100, 15, 115, 0, {2}, 0, 1, 0, 0, 1, 1)", inv, DateTime.Now, Closed);
            // The line's 100 total and 15 tax match the header. Facts that read the line back,
            // such as the credit note facts, expect these figures.
            Exec("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, Description, Quantity, CreditQty, UnitPrice, Total, Discount, Discounted_Total, TAX, Warehouse, Units, UnitQty) " +
                 "VALUES ({0}, 'TORCH', 'Test torch', 1, 0, 100, 100, 0, 100, 15, 'MAIN', 1, 1)", inv);
            return inv;
        }

        /// <summary>
        /// Two different parts scanned one after the other must give two rows in scan order, not
        /// one merged row. Both prices include VAT, so the inclusive total is simply 100 + 50 =
        /// 150.00.
        /// </summary>
        [Fact]
        public void EachItemScannedOntoASaleKeepsItsOwnLine()
        {
            string torch = NewCode("P"), lamp = NewCode("P");
            // Each tuple holds a part code and its retail price; the code is also written as the
            // barcode and the description.
            foreach (var item in new[] { Tuple.Create(torch, 100.0), Tuple.Create(lamp, 50.0) })
            {
                Exec("INSERT INTO Inventory (PartNumber, Barcode, Description, InventoryType, UnitPrice, LastReceivedCost, TaxType, Active, OnHandQty, Units) VALUES ({0}, {0}, {0}, 'GEN', {1}, 10.0, 'S', 1, 10, 1)", item.Item1, item.Item2);
                Exec("INSERT INTO InventoryWarehouse (PartNumber, Warehouse, OnHandQty, Active) VALUES ({0}, 'MAIN', 10, 1)", item.Item1);
            }
            melvinix.PubClass.PUserName = "admin";
            List<string> boxes = new List<string>();
            using (AnswerYes(boxes))
            using (frmInvoiceN inv = new frmInvoiceN { IType = frmInvoiceN.InvoiceType.CashInvoice })
            {
                inv.Show();
                Application.DoEvents();
                Control scan = Find(inv, "txtScanLine");
                scan.Text = torch; Enter(scan);
                scan.Text = lamp; Enter(scan);
                var lines = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)Find(inv, "gridControl1")).MainView;
                // Exactly two rows: merging the different parts or adding a duplicate row would
                // change the count.
                Assert.Equal(2, lines.RowCount);
                // Cells are read at row indexes 0 and 1, so this also fixes the order of the rows
                // to the order of scanning.
                Assert.Equal(new[] { torch, lamp }, Enumerable.Range(0, 2).Select(i => lines.GetRowCellValue(i, "PartNumber").ToString()).ToArray());
                Assert.Equal("150.00", Find(inv, "txtInclusive").Text);   // retail prices include VAT
            }
        }

        /// <summary>
        /// With AllowInvoiceCancel on, the cancel button of an open invoice must refuse while the
        /// notes are empty. The first click must leave the stored row uncancelled; the second,
        /// after a reason is entered, must cancel it and record the user.
        /// </summary>
        [Fact]
        public void AnOpenInvoiceIsCancelledOnlyWithAReason()
        {
            melvinix.PubClass.PUserName = "admin";
            melvinix.PubClass.AllowInvoiceCancel = true;
            // Closed is false, so the invoice is still open when the form loads it.
            string inv = AccountSaleWithTorch(false);
            List<string> boxes = new List<string>();
            using (AnswerYes(boxes))
            using (frmInvoiceN frm = new frmInvoiceN { IType = frmInvoiceN.InvoiceType.ExistingInvoice, InvoiceNumber = inv })
            {
                frm.Show();
                Application.DoEvents();
                // Opening with ExistingInvoice and the number loads the inserted row; the number
                // box is trimmed before it is compared.
                Assert.Equal(inv, Find(frm, "txtInvoiceNumber").Text.Trim());
                Button cancel = (Button)Find(frm, "btnCancelInvoice");
                // PerformClick does nothing on a disabled Button. Checking Enabled first stops the
                // refusal below from passing for that reason.
                Assert.True(cancel.Enabled);

                // No reason in the notes: refused.
                cancel.PerformClick();
                Application.DoEvents();
                // The refusal is seen through the caption of the dialog the timer answered, since
                // the click returns nothing.
                Assert.Contains("Invoice Cancel", boxes);
                // A new context reads the row as stored, not an entity cached by an earlier query.
                using (MelvinixDataContext db = new MelvinixDataContext())
                    Assert.False(db.InvoiceHeaders.Single(x => x.InvoiceNumber == inv).Cancelled.Value);

                // The reason goes into the notes box before the same button is clicked a second
                // time.
                Find(frm, "txtNotes").Text = "Customer changed mind";
                cancel.PerformClick();
                Application.DoEvents();
            }
            // This is read after the form is disposed, so whatever the form writes on cancel is
            // already in the database.
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                InvoiceHeader h = db.InvoiceHeaders.Single(x => x.InvoiceNumber == inv);
                Assert.True(h.Cancelled.Value);
                // CancelledBy must be the PubClass user set at the top of the fact, trimmed before
                // comparing.
                Assert.Equal("admin", h.CancelledBy.Trim());
            }
        }

        /// <summary>
        /// An accepted quote that is not yet invoiced, opened as a QuoteInvoice with its customer
        /// and quote numbers, must fill the invoice header from the quote and bring its lines onto
        /// the invoice.
        /// </summary>
        [Fact]
        public void AnAcceptedQuoteBecomesAnInvoiceWithItsCustomerAndLines()
        {
            melvinix.PubClass.PUserName = "admin";
            string cust = NewCode("QC");
            string quote = NewCode("QT");
            // An active account customer that is not on hold, with a credit limit of 5000. The
            // hold fact further down uses the same row with Hold set.
            Exec("INSERT INTO Customer (CustomerNumber, AccountNumber, CustomerName, Title, Initial, Account, Vatable, IsWholesale, IsInternational, Hold, AllowConsignment, CreditLimit, IsActive) " +
                 "VALUES ({0}, {0}, 'Smith', 'Mrs', 'J', 1, 1, 0, 0, 0, 0, 5000, 1)", cust);
            // Accepted 1 and Invoiced 0 mark the quote as still to be invoiced. The name and
            // address on this header are the ones the asserts look for.
            Exec("INSERT INTO QuoteHeader (QuoteNumber, CustomerNumber, CustomerName, Address1, Accepted, Invoiced, TransactionClosed) VALUES ({0}, {1}, 'Mrs J Smith', '1 Main Road', 1, 0, 0)", quote, cust);
            Exec("INSERT INTO QuoteLine (QuoteNumber, PartNumber, Description, Quantity, UnitPrice, Total, Discount, DiscountedTotal, TAX, Warehouse) " +
                 "VALUES ({0}, 'TORCH', 'Test torch', 2, 50, 100, 0, 100, 15, 'MAIN')", quote);
            List<string> boxes = new List<string>();
            using (AnswerYes(boxes))
            using (frmInvoiceN frm = new frmInvoiceN { IType = frmInvoiceN.InvoiceType.QuoteInvoice, sCustomerNumber = cust, QuoteNumber = quote })
            {
                frm.Show();
                Application.DoEvents();
                Assert.Equal("Mrs J Smith", Find(frm, "txtCustName").Text.Trim());
                Assert.Equal("1 Main Road", Find(frm, "txtAdd1").Text.Trim());
                // The quote's two at 50 are on the invoice.
                Assert.Equal("100.00", Find(frm, "txtSubTotal").Text);
            }
        }

        /// <summary>
        /// Opening a new credit note, finding a closed invoice and setting one unit to come back
        /// must price that unit and show it in the note's total.
        /// </summary>
        [Fact]
        public void ACreditNoteOnAClosedInvoiceTotalsTheQuantityComingBack()
        {
            melvinix.PubClass.PUserName = "admin";
            // The invoice is written closed, and the helper's single line of one at 100 is what is
            // credited.
            string inv = AccountSaleWithTorch(true);
            List<string> boxes = new List<string>();
            using (AnswerYes(boxes))
            using (frmCreditNoteN frm = new frmCreditNoteN { IsNew = true })
            {
                frm.Show();
                Application.DoEvents();
                // A new note already carries a CN-prefixed number once the form has opened.
                Assert.StartsWith("CN", Find(frm, "txtCreditNoteNumber").Text);
                Find(frm, "txtFindInvoice").Text = inv;
                ((DevExpress.XtraEditors.SimpleButton)Find(frm, "btnFindInvoice")).PerformClick();
                Application.DoEvents();
                Assert.Equal("CASH", Find(frm, "txtCustNumber").Text.Trim());

                var lines = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)Find(frm, "gCCreditLines")).MainView;
                // SetRowCellValue writes the cell through the view without opening an editor,
                // setting the returned quantity on the invoice's only line to 1.
                lines.SetRowCellValue(0, "Quantity", 1);
                Application.DoEvents();
                // The line is credited at its price (taken as VAT-inclusive on a retail note).
                Assert.Equal("100.00", Convert.ToDouble(Find(frm, "txtCreditAmount").Text).ToString("N2"));
                Assert.Equal(100.0, Convert.ToDouble(lines.GetRowCellValue(0, "Total")));
            }
        }

        /// <summary>
        /// Crediting a whole account invoice dated today must take its 115 off Ageing01, the
        /// current bucket, leaving 0 to two decimals.
        /// </summary>
        [Fact]
        public void AnAccountInvoiceCreditedInFullLeavesNothingInTheCustomersCurrentAgeing()
        {
            // The fact signs in as admin first; the sign-in's message becomes the failure text if
            // it fails.
            Assert.True(frmLogin.SignIn("admin", "admin", out string message), message);
            string cust = NewCode("AC");
            string part = NewCode("P");
            string inv = NewCode("IV");
            // An account invoice of 115.00 closed today: its journal line and its ageing in Current, as the invoice's close leaves them.
            Exec("INSERT INTO Customer (CustomerNumber, CustomerName, Account, Ageing01, Ageing02, Ageing03, Ageing04, Ageing05) VALUES ({0}, 'One', 1, 115, 0, 0, 0, 0)", cust);
            Exec("INSERT INTO Inventory (PartNumber, Barcode, Description, InventoryType, UnitPrice, LastReceivedCost, TaxType, Active, OnHandQty, Units) VALUES ({0}, {0}, 'Test torch', 'GEN', 115.0, 60.0, 'S', 1, 10, 1)", part);
            Exec("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, CustomerName, AccountNumber, PaymentType, Salesman, InvoiceDate, ClosedDate, SubTotal, Exclusive, VAT, Inclusive, DiscountPerc, TransactionClosed, Cancelled, NoVat, IsWholesale, IsInternational, ExchangeRate, Batched) " +
                 "VALUES ({0}, {1}, 'One', {1}, 'Account', 'admin', {2}, {2}, 100, 100, 15, 115, 0, 1, 0, 1, 0, 0, 1, 1)", inv, cust, DateTime.Now);
            Exec("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, Description, Quantity, CreditQty, UnitPrice, Total, Discount, Discounted_Total, TAX, Warehouse, Units, UnitQty) " +
                 "VALUES ({0}, {1}, 'Test torch', 1, 0, 115, 115, 0, 115, 15, 'MAIN', 1, 1)", inv, part);
            Exec("INSERT INTO Journal (Client, Amount, IntAmount, JournalDate, JournalDesc, Posted, Reference) VALUES ({0}, 115, 0, {1}, 'Invoice', 1, {2})", cust, DateTime.Now, inv);

            List<string> boxes = new List<string>();
            using (AnswerYes(boxes))
            using (frmCreditNoteN frm = new frmCreditNoteN { IsNew = true })
            {
                frm.Show();
                Application.DoEvents();
                Find(frm, "txtFindInvoice").Text = inv;
                ((DevExpress.XtraEditors.SimpleButton)Find(frm, "btnFindInvoice")).PerformClick();
                Application.DoEvents();
                var lines = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)Find(frm, "gCCreditLines")).MainView;
                // One unit back out of a quantity of one credits the whole invoice, 115.
                lines.SetRowCellValue(0, "Quantity", 1);
                // The notes are filled in before saving, as a cashier records the reason for a
                // return.
                Find(frm, "meNotes").Text = "Returned";
                Application.DoEvents();
                ((DevExpress.XtraEditors.SimpleButton)Find(frm, "btnSave")).PerformClick();
                Application.DoEvents();
            }

            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.Equal(0.0, db.Customers.Where(x => x.CustomerNumber == cust).Select(x => x.Ageing01).Single(), 2);
        }

        /// <summary>
        /// A closed invoice is moved to a salesperson who exists as an active Users row flagged
        /// Salesman. Filtering on that salesperson must list the invoice and no rows of any other
        /// salesman.
        /// </summary>
        [Fact]
        public void TheInvoiceListShowsTheClosedCashSalesOfASalesperson()
        {
            string inv = AccountSaleWithTorch(true);
            string seller = NewCode("S");
            Exec("UPDATE InvoiceHeader SET Salesman = {0} WHERE InvoiceNumber = {1}", seller, inv);
            // The Users row is inserted before the form opens, so it is already in the table when
            // the salesperson lookup is filled.
            Exec("INSERT INTO Users (Username, Password, Active, Salesman) VALUES ({0}, 'x', 1, 1)", seller);
            using (frmInvoiceList frm = new frmInvoiceList())
            {
                frm.Show();
                Application.DoEvents();
                var type = (DevExpress.XtraEditors.RadioGroup)Find(frm, "rGroupTransType");
                // Selecting index 1 and then 0 raises a change to 0 even when 0 was already
                // selected, since setting the same index raises no change.
                type.SelectedIndex = 1; type.SelectedIndex = 0;
                ((DevExpress.XtraEditors.RadioGroup)Find(frm, "rGroupTransClosed")).SelectedIndex = 1;
                ((DevExpress.XtraEditors.LookUpEdit)Find(frm, "lueSalesperson")).EditValue = seller;
                ((DevExpress.XtraEditors.SimpleButton)Find(frm, "btnFilter")).PerformClick();
                Application.DoEvents();
                var grid = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)Find(frm, "gCInvoices")).MainView;
                // The ?? guards against a null cell before ToString, and the number is trimmed
                // before comparing.
                Assert.Contains(Enumerable.Range(0, grid.RowCount), i => (grid.GetRowCellValue(i, "InvoiceNumber") ?? "").ToString().Trim() == inv);
                // Every row must carry the chosen salesperson, which shows the filter leaves the
                // others out. An empty grid would pass this line, but not the one above it.
                Assert.All(Enumerable.Range(0, grid.RowCount), i => Assert.Equal(seller, grid.GetRowCellValue(i, "Salesman").ToString().Trim()));
            }
        }

        /// <summary>
        /// The till cash-up summary for one branch and day must net refunds against sales by tender
        /// and count a credit note refunded in cash only once. The rows are: a cash sale of 97.75
        /// paid with 100 and given 2.25 change, a 115 sale paid by card, a credit note of -85, its
        /// cash refund of -85, and a card refund of the 115 sale.
        /// </summary>
        [Fact]
        public void TheCashUpNetsRefundsAgainstSalesAndCountsACreditOnce()
        {
            // A branch of its own, so that the cash-up of the day holds only these rows.
            DateTime day = new DateTime(2001, 2, 3, 10, 0, 0);
            // The new code serves as both till name and branch code, and it is the only branch
            // passed to the summary.
            string till = NewCode("T");
            Exec("INSERT INTO Payment (InvoiceNumber, Receipt_Number, PaymentDate, CustomerNumber, Amount, Cash, Change, CreditCard, PaymentType, TillName, BranchCode, CashDrawer, [User], CashedUp) VALUES ('I1', 'R1', {0}, 'CASH', 97.75, 100, 2.25, 0, 'Cash', {1}, {1}, '1', 'cashier', 0)", day, till);
            Exec("INSERT INTO Payment (InvoiceNumber, Receipt_Number, PaymentDate, CustomerNumber, Amount, Cash, Change, CreditCard, PaymentType, TillName, BranchCode, CashDrawer, [User], CashedUp) VALUES ('I2', 'R2', {0}, 'CASH', 115, 0, 0, 115, 'Cash', {1}, {1}, '1', 'cashier', 0)", day, till);
            Exec("INSERT INTO Payment (InvoiceNumber, Receipt_Number, PaymentDate, CustomerNumber, Amount, Cash, Change, CreditCard, PaymentType, TillName, BranchCode, CashDrawer, [User], CashedUp) VALUES ('CN1', 'CN1', {0}, 'CASH', -85, 0, 0, 0, 'Credit Note', {1}, {1}, '1', 'admin', 0)", day, till);
            // The cash refund carries the credit note's number as InvoiceNumber and a sale's
            // number as Receipt_Number, and it is paid out of the cash column.
            Exec("INSERT INTO Payment (InvoiceNumber, Receipt_Number, PaymentDate, CustomerNumber, Amount, Cash, Change, CreditCard, PaymentType, TillName, BranchCode, CashDrawer, [User], CashedUp) VALUES ('CN1', 'I1', {0}, 'CASH', -85, -85, 0, 0, 'CREDIT REFUND', {1}, {1}, '1', 'admin', 0)", day, till);
            // The refund of the card sale is negative in the CreditCard column and takes nothing
            // from cash.
            Exec("INSERT INTO Payment (InvoiceNumber, Receipt_Number, PaymentDate, CustomerNumber, Amount, Cash, Change, CreditCard, PaymentType, TillName, BranchCode, CashDrawer, [User], CashedUp) VALUES ('R2', 'R2', {0}, 'CASH', -115, 0, 0, -115, 'REFUND', {1}, {1}, '1', 'admin', 0)", day, till);

            // The range runs from the start of the day to the start of the next day.
            FinancialDLLinq.ValreRioSummary v = FinancialDLLinq.GetValreRioSummaryByDateByBranch(day.Date, day.Date.AddDays(1), new[] { till });
            // Cash takings of the sale: 100 tendered less 2.25 change is 97.75, the same as its
            // Amount.
            Assert.Equal(97.75, v.CashSalesCash, 2);
            // The CREDIT REFUND row paid out 85 in cash, which is reported as a positive refund.
            Assert.Equal(85, v.RefundsCash, 2);
            // The REFUND row reverses the 115 card sale under card reversals; nothing was reversed
            // in cash.
            Assert.Equal(115, v.PaymentReversalCreditCard, 2);
            Assert.Equal(0, v.PaymentReversalCash, 2);
            // Net cash is 97.75 - 85 = 12.75, and net card is 115 - 115 = 0.
            Assert.Equal(12.75, v.TotalCash, 2);
            Assert.Equal(0, v.TotalCreditCard, 2);
            // The credit note row and its refund row are each reported as 85, each under its own
            // figure.
            Assert.Equal(85, v.CashCreditNotes, 2);
            Assert.Equal(85, v.CreditNoteRefundTotal, 2);
            // 12.75 + 0 = 12.75. Taking the credit note's -85 as well as its cash refund would
            // give -72.25, so this line is what proves the credit is counted once.
            Assert.Equal(12.75, v.TotalTotals, 2);
        }

        /// <summary>
        /// Changing the salesperson of an existing invoice must return true, update the form's
        /// CurrentSalesPerson and write the new name to the header row.
        /// </summary>
        [Fact]
        public void ChangeSalesPersonMovesAnInvoiceToTheNewSalesman()
        {
            string inv = NewCode("IV");
            // A bare header holding only the number, the customer and the OLDSALES salesman.
            Exec("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, Salesman) VALUES ({0}, 'CASH', 'OLDSALES')", inv);

            // The form is never shown: SaveSalesPerson is called directly, with no window handle
            // or message loop involved.
            var frm = new frmChangeSalesPersonN { CurrentSalesPerson = "OLDSALES", TransactionNumber = inv, IsInvoice = true };
            Assert.True(frm.SaveSalesPerson("NEWSALES"));
            Assert.Equal("NEWSALES", frm.CurrentSalesPerson);

            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.Equal("NEWSALES", db.InvoiceHeaders.Where(x => x.InvoiceNumber == inv).Select(x => x.Salesman).Single().Trim());
        }

        /// <summary>
        /// With IsInvoice false the change is made to a credit note. A number that matches no row
        /// must make SaveSalesPerson return false and leave CurrentSalesPerson as it was.
        /// </summary>
        [Fact]
        public void ChangeSalesPersonOfAMissingCreditNoteChangesNothing()
        {
            var frm = new frmChangeSalesPersonN { CurrentSalesPerson = "OLDSALES", TransactionNumber = NewCode("CN"), IsInvoice = false };
            Assert.False(frm.SaveSalesPerson("NEWSALES"));
            Assert.Equal("OLDSALES", frm.CurrentSalesPerson);
        }

        /// <summary>
        /// NextDate adds one period to the last date. From the last day of a 31-day month, a
        /// monthly step lands on the last day of the shorter month that follows, and the yearly
        /// step keeps the same day. Month_End from the middle of a month goes to the last day of
        /// the next month, and Unspecified returns the date unchanged.
        /// </summary>
        [Fact]
        public void RecurringInvoiceFallsDueAfterItsPeriod()
        {
            DateTime last = new DateTime(2026, 1, 31);
            // Weekly is a plain seven days later.
            Assert.Equal(new DateTime(2026, 2, 7), ctrlRecurringInvoiceSetup.NextDate(last, clsRecurringInvoices.PeriodType.Weekly));
            Assert.Equal(new DateTime(2026, 2, 28), ctrlRecurringInvoiceSetup.NextDate(last, clsRecurringInvoices.PeriodType.Monthly));
            Assert.Equal(new DateTime(2026, 2, 28), ctrlRecurringInvoiceSetup.NextDate(new DateTime(2026, 1, 15), clsRecurringInvoices.PeriodType.Month_End));
            Assert.Equal(new DateTime(2027, 1, 31), ctrlRecurringInvoiceSetup.NextDate(last, clsRecurringInvoices.PeriodType.Yearly));
            Assert.Equal(last, ctrlRecurringInvoiceSetup.NextDate(last, clsRecurringInvoices.PeriodType.Unspecified));
        }

        /// <summary>
        /// An empty printer name must give NotSet, and a name that matches no installed printer
        /// must never come back as Online.
        /// </summary>
        [Fact]
        public void AReceiptIsNotPrintedOnAPrinterThatIsNotThere()
        {
            Assert.Equal(melvinix.PrinterStatusHelper.PrinterStatus.NotSet, melvinix.PrinterStatusHelper.CheckPrinterStatus(""));
            // The status is compared as text, so the only check is that the name of the result is
            // not Online.
            Assert.NotEqual("Online", melvinix.PrinterStatusHelper.CheckPrinterStatus(NewCode("NoSuchPrinter")).ToString());
        }

        /// <summary>
        /// An invoice must be on the open list until its header is marked Cancelled, and its
        /// Inclusive must be read back as the stored 115.00.
        /// </summary>
        [Fact]
        public void AnOpenSaleIsListedUntilItIsCancelled()
        {
            string inv = NewCode("IV");
            Exec("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, CustomerName, Salesman, InvoiceDate, Inclusive, Cancelled) VALUES ({0}, 'CASH', 'Cash Sale', 'SALES1', {1}, 115.00, 0)", inv, DateTime.Now);
            // Single also fails if the same number were listed twice.
            InvoiceClass.OpenInvoice open = InvoiceClass.GetOpenInvoiceList().Single(x => x.InvoiceNumber == inv);
            Assert.Equal(115.00, open.Inclusive);

            Exec("UPDATE InvoiceHeader SET Cancelled = 1 WHERE InvoiceNumber = {0}", inv);
            // The list is fetched again after the update, so this checks the stored flag rather
            // than a result kept from the first call.
            Assert.DoesNotContain(InvoiceClass.GetOpenInvoiceList(), x => x.InvoiceNumber == inv);
        }

        /// <summary>
        /// The deposit lookups must find a customer's invoices and read the inclusive total of one
        /// of them.
        /// </summary>
        [Fact]
        public void AnAccountSaleDepositReadsTheInvoiceTotal()
        {
            string cust = NewCode("AC");
            string inv = NewCode("IV");
            Exec("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, Inclusive) VALUES ({0}, {1}, 1150.50)", inv, cust);
            // The customer code is new, so the single inserted invoice is the whole expected list;
            // the numbers are trimmed before comparing.
            Assert.Equal(new[] { inv }, InvoiceClass.GetInvoiceNumbersForDeposit(cust).Select(x => x.InvoiceNumbers.Trim()).ToArray());
            Assert.Equal(1150.50, InvoiceClass.GetInvoiceNumbersForDepositIncl(inv));
        }

        /// <summary>
        /// HasSellingPriceChanged compares an invoice line's price with the part's UnitPrice in
        /// Inventory: both at 100 gives false, and the line lowered to 80 gives true.
        /// </summary>
        [Fact]
        public void APriceOverrideBelowTheSellingPriceIsFlagged()
        {
            string part = NewCode("P");
            string inv = NewCode("IV");
            Exec("INSERT INTO Inventory (PartNumber, UnitPrice) VALUES ({0}, 100.0)", part);
            Exec("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, UnitPrice) VALUES ({0}, {1}, 100.0)", inv, part);
            Assert.False(InvoiceClass.HasSellingPriceChanged(inv));
            Exec("UPDATE InvoiceLine SET UnitPrice = 80.0 WHERE InvoiceNumber = {0}", inv);
            Assert.True(InvoiceClass.HasSellingPriceChanged(inv));
        }

        /// <summary>
        /// A quote must be on the quote list as soon as its header row exists. A listed number may
        /// be null, hence the ?? before Trim.
        /// </summary>
        [Fact]
        public void ANewQuoteIsInTheQuoteList()
        {
            string quote = NewCode("QT");
            Exec("INSERT INTO QuoteHeader (QuoteNumber, CustomerNumber) VALUES ({0}, 'CASH')", quote);
            Assert.Contains(InvoiceClass.GetQuoteNumbers(), x => (x.QuoteNo ?? "").Trim() == quote);
        }

        /// <summary>
        /// The same holds for credit notes: a bare header row is enough to appear in the list.
        /// </summary>
        [Fact]
        public void ANewCreditNoteIsInTheCreditNoteList()
        {
            string cn = NewCode("CN");
            Exec("INSERT INTO CreditNoteHeader (CreditNoteNumber, CustomerNumber) VALUES ({0}, 'CASH')", cn);
            Assert.Contains(InvoiceClass.GetCNoteNumbers(), x => (x.CNoteNumbers ?? "").Trim() == cn);
        }

        /// <summary>
        /// A customer with no sales may redeem. Once a closed sale with a promotion line lies 30
        /// hours back, a redemption must be refused.
        /// </summary>
        [Fact]
        public void ALoyaltyRedemptionWaitsAfterAPromotionSale()
        {
            string cust = NewCode("LC");
            string inv = NewCode("IV");
            // Checked first, so the false later on can be put down to the inserted sale and not to
            // the customer code itself.
            Assert.True(InvoiceClass.AllowRedemption(cust));
            // Closed 30 hours before now; the fact expects redemption still to be refused at that
            // age.
            Exec("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, ClosedDate, TransactionClosed) VALUES ({0}, {1}, {2}, 1)", inv, cust, DateTime.Now.AddHours(-30));
            Exec("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, IsPromotion) VALUES ({0}, 'PROMO', 1)", inv);
            Assert.False(InvoiceClass.AllowRedemption(cust));
        }

        /// <summary>
        /// Costing a sale from lots must take the oldest lot first, inside the caller's
        /// transaction. There are two lots: 5 at 10.00 received two days ago, and 10 at 12.00
        /// received yesterday.
        /// </summary>
        [Fact]
        public void ClosingASaleTakesCostLotsInItsTransaction()
        {
            string part = NewCode("VC");
            Exec("INSERT INTO InventoryVarCost (PartNumber, ActualCost, DateReceived, Quantity) VALUES ({0}, 10.0, {1}, 5)", part, DateTime.Today.AddDays(-2));
            Exec("INSERT INTO InventoryVarCost (PartNumber, ActualCost, DateReceived, Quantity) VALUES ({0}, 12.0, {1}, 10)", part, DateTime.Today.AddDays(-1));
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The first run takes lots and then throws. SharedTransaction.Run must pass the
                // exception on, and the lots must come out of it unchanged.
                Assert.Throws<InvalidOperationException>(() => SharedTransaction.Run(db, conn =>
                {
                    Inventories.GetInvVarCostCost(part, 8m, conn);
                    throw new InvalidOperationException("close failed");
                }));
                double[] taken = null;
                // The second run starts from untouched lots: 8 units take all 5 at 10 and 3 at 12,
                // so 50 + 36 = 86.
                SharedTransaction.Run(db, conn => taken = Inventories.GetInvVarCostCost(part, 8m, conn));
                // Had the failed run been kept, the first lot would already be empty and only 7
                // would be left in the second, so this run could not make up the 8 units.
                Assert.Equal(new[] { 86.0, 0.0 }, taken);
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.Equal(new[] { 0m, 7m }, db.InventoryVarCosts.Where(x => x.PartNumber == part).OrderBy(x => x.DateReceived).Select(x => x.Quantity).ToArray());
        }

        /// <summary>
        /// A percentage typed into the foreign-currency discount box must reach the line discount
        /// too. On this cash sale at a rate of 1, 5% off 100.00 exclusive leaves 95.00.
        /// </summary>
        [Fact]
        public void ADiscountTypedInTheForeignCurrencyBoxIsSpreadOverTheLines()
        {
            string part = NewCode("P");
            Exec("INSERT INTO Inventory (PartNumber, Barcode, Description, InventoryType, UnitPrice, LastReceivedCost, TaxType, Active, OnHandQty, Units) VALUES ({0}, {0}, 'Test torch', 'GEN', 115.0, 60.0, 'S', 1, 10, 1)", part);
            Exec("INSERT INTO InventoryWarehouse (PartNumber, Warehouse, OnHandQty, Active) VALUES ({0}, 'MAIN', 10, 1)", part);
            melvinix.PubClass.PUserName = "admin";
            melvinix.PubClass.InvoiceMax = 10;
            melvinix.PubClass.InvoiceDiscount = true;
            using (MelvinixDataContext db = new MelvinixDataContext())
                melvinix.PubClass.MyTaxTypes = db.TaxTypes.ToList();
            List<string> boxes = new List<string>();
            using (AnswerYes(boxes))
            using (frmInvoiceN inv = new frmInvoiceN { IType = frmInvoiceN.InvoiceType.CashInvoice })
            {
                inv.Show();
                Application.DoEvents();
                Control scan = Find(inv, "txtScanLine");
                scan.Text = part; Enter(scan);
                // 5% typed into the foreign-currency discount box, the local one left at 0.
                Control disc = Find(inv, "txtIntDiscPerc");
                disc.Text = "5";
                Enter(disc);
                var lines = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)Find(inv, "gridControl1")).MainView;
                // The line's Discount cell holds the same 5, so the header figure was spread onto
                // the line.
                Assert.Equal(5.0, Convert.ToDouble(lines.GetRowCellValue(0, "Discount")));
                Assert.Equal("95.00", Find(inv, "txtExclusive").Text);
            }
        }

        /// <summary>
        /// Marking the header wholesale before it is opened must switch the grid to exclusive
        /// prices, seen here through the UnitPrice column's caption.
        /// </summary>
        [Fact]
        public void AnOpenedWholesaleInvoiceShowsItsPricesExclusiveOfVat()
        {
            melvinix.PubClass.PUserName = "admin";
            string inv = AccountSaleWithTorch(false);
            Exec("UPDATE InvoiceHeader SET IsWholesale = 1 WHERE InvoiceNumber = {0}", inv);
            List<string> boxes = new List<string>();
            using (AnswerYes(boxes))
            using (frmInvoiceN frm = new frmInvoiceN { IType = frmInvoiceN.InvoiceType.ExistingInvoice, InvoiceNumber = inv })
            {
                frm.Show();
                Application.DoEvents();
                var lines = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)Find(frm, "gridControl1")).MainView;
                Assert.Equal("Excl Unit Price", lines.Columns["UnitPrice"].Caption);
            }
        }

        /// <summary>
        /// A closed sale must still be listed by date for all users after Cancelled was ticked
        /// while Open was chosen and then hidden by choosing Closed.
        /// </summary>
        [Fact]
        public void TheInvoiceListByDateForAllUsersShowsClosedSalesAfterCancelledWasTickedUnderOpen()
        {
            string inv = AccountSaleWithTorch(true);
            using (frmInvoiceList frm = new frmInvoiceList())
            {
                frm.Show();
                Application.DoEvents();
                var type = (DevExpress.XtraEditors.RadioGroup)Find(frm, "rGroupTransType");
                // Index 1 then 0 forces a real change to index 0, as in the salesperson list fact.
                type.SelectedIndex = 1; type.SelectedIndex = 0;
                var closed = (DevExpress.XtraEditors.RadioGroup)Find(frm, "rGroupTransClosed");
                // Likewise for the open or closed choice, so Open is reached by a real change
                // before Cancelled is ticked.
                closed.SelectedIndex = 1; closed.SelectedIndex = 0;
                // Cancelled is ticked while Open is chosen, then Closed hides the box.
                ((DevExpress.XtraEditors.CheckEdit)Find(frm, "chkCancelled")).Checked = true;
                closed.SelectedIndex = 1;
                ((DevExpress.XtraEditors.CheckEdit)Find(frm, "chkByDate")).Checked = true;
                ((DevExpress.XtraEditors.CheckEdit)Find(frm, "chkAllUsers")).Checked = true;
                ((DevExpress.XtraEditors.LookUpEdit)Find(frm, "lueSalesperson")).EditValue = null;
                ((DevExpress.XtraEditors.SimpleButton)Find(frm, "btnFilter")).PerformClick();
                // The salesperson was cleared, so only the date, all-users and closed choices are
                // set when the filter runs.
                Application.DoEvents();
                var grid = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)Find(frm, "gCInvoices")).MainView;
                Assert.Contains(Enumerable.Range(0, grid.RowCount), i => (grid.GetRowCellValue(i, "InvoiceNumber") ?? "").ToString().Trim() == inv);
            }
        }

        /// <summary>
        /// On a closed wholesale invoice with two serials, Dispatch All must be offered while any
        /// firearm is still undispatched. The per-row dispatch button must open only on the
        /// undispatched firearm.
        /// </summary>
        [Fact]
        public void TheSerialTabOffersDispatchWhileAnyFirearmOfTheInvoiceIsUndispatchedAndOnlyForThatFirearm()
        {
            melvinix.PubClass.PUserName = "admin";
            string inv = AccountSaleWithTorch(true);
            Exec("UPDATE InvoiceHeader SET IsWholesale = 1 WHERE InvoiceNumber = {0}", inv);
            // The one code, with the suffixes A and B, gives the serial numbers of the two
            // firearms.
            string reg = NewCode("FA");
            // The first serial's firearm is still to go out, the second's has gone.
            Exec("INSERT INTO FirearmsAll (SERNUM, Dispatched) VALUES ({0}, 0)", reg + "A");
            Exec("INSERT INTO FirearmsAll (SERNUM, Dispatched) VALUES ({0}, 1)", reg + "B");
            foreach (string s in new[] { "A", "B" })
                Exec("INSERT INTO InvoiceSerials (FARegID, InvoiceNumber, PartNumber, SerialNumber, Warehouse) SELECT ID, {0}, 'TORCH', SERNUM, 'MAIN' FROM FirearmsAll WHERE SERNUM = {1}", inv, reg + s);
            List<string> boxes = new List<string>();
            using (AnswerYes(boxes))
            using (frmInvoiceN frm = new frmInvoiceN { IType = frmInvoiceN.InvoiceType.ExistingInvoice, InvoiceNumber = inv })
            {
                frm.Show();
                Application.DoEvents();
                var tabs = Field<DevExpress.XtraTab.XtraTabControl>(frm, "xtraTabControl1");
                // The tab is found by its caption; Single fails if the caption changes or appears
                // twice.
                tabs.SelectedTabPage = tabs.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Single(x => x.Text == "Serial Numbers");
                Application.DoEvents();
                var serials = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)Find(frm, "gridCSerial")).MainView;
                for (int i = 0; i < serials.RowCount; i++)
                    serials.GetRowCellValue(i, "colDispatch");
                // Dispatch All is visible because serial A has still to go out, while the
                // customer-info print button stays hidden.
                Assert.True(Field<Control>(frm, "btnDispatchAll").Visible);
                Assert.False(Field<Control>(frm, "btnPrintSerCustInfo").Visible);
                // Maps a suffix to the grid row of its serial, so the order of rows in the grid
                // does not matter; Single throws if the serial is missing or shown twice.
                Func<string, int> row = s => Enumerable.Range(0, serials.RowCount).Single(i => serials.GetRowCellValue(i, "SerialNumber").ToString().Trim() == reg + s);
                serials.FocusedColumn = serials.Columns["colDispatch"];
                // The dispatched firearm's button is refused, the other's is offered.
                serials.FocusedRowHandle = row("B");
                serials.ShowEditor();
                // No editor opens on the dispatched firearm's row, so its button cannot be
                // pressed.
                Assert.Null(serials.ActiveEditor);
                serials.FocusedRowHandle = row("A");
                serials.ShowEditor();
                // On the undispatched row an editor opens and is enabled; HideEditor then closes
                // it without posting anything.
                Assert.True(serials.ActiveEditor.Properties.Enabled);
                serials.HideEditor();
            }
        }

        /// <summary>
        /// With the minimum margin switched on at 20% and a line cost of 80, a typed price that
        /// exactly meets the minimum must be kept. The old parameter values are read first and
        /// written back in finally, so the company setting survives a failed assert.
        /// </summary>
        [Fact]
        public void AWholesalePriceThatMeetsTheMinimumMarginIsKept()
        {
            melvinix.PubClass.PUserName = "admin";
            string inv = AccountSaleWithTorch(false);
            Exec("UPDATE InvoiceHeader SET IsWholesale = 1 WHERE InvoiceNumber = {0}", inv);
            // CostPrice 80 is the cost the margin is measured against on this line.
            Exec("UPDATE InvoiceLine SET CostPrice = 80, Serialnumber = '' WHERE InvoiceNumber = {0}", inv);
            bool wasOn = MelvinixDataLib.InventoryDLLINQ.IsMinGPEnabled();
            double wasGP = MelvinixDataLib.InventoryDLLINQ.GetMinGP();
            Exec("UPDATE InventoryParameter SET EnableMinGP = 1, MinGP = 20");
            try
            {
                List<string> boxes = new List<string>();
                using (AnswerYes(boxes))
                using (frmInvoiceN frm = new frmInvoiceN { IType = frmInvoiceN.InvoiceType.ExistingInvoice, InvoiceNumber = inv })
                {
                    frm.Show();
                    Application.DoEvents();
                    var lines = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)Find(frm, "gridControl1")).MainView;
                    // 100 excluding VAT against a cost of 80 is the 20% minimum itself.
                    lines.FocusedRowHandle = 0;
                    lines.FocusedColumn = lines.Columns["UnitPrice"];
                    lines.ShowEditor();
                    lines.ActiveEditor.EditValue = "100";
                    Assert.True(lines.CloseEditor());
                    Application.DoEvents();
                    Assert.Equal(100.0, Convert.ToDouble(lines.GetRowCellValue(0, "UnitPrice")));
                }
            }
            finally
            {
                // Restores both settings even when the form or an assert throws.
                Exec("UPDATE InventoryParameter SET EnableMinGP = {0}, MinGP = {1}", wasOn, wasGP);
            }
        }

        /// <summary>
        /// A quote for an account customer with Hold set must turn into an invoice with Cash as its
        /// payment type.
        /// </summary>
        [Fact]
        public void AnInvoiceFromAQuoteOfACustomerOnHoldIsACashSale()
        {
            melvinix.PubClass.PUserName = "admin";
            string cust = NewCode("QH");
            string quote = NewCode("QT");
            // The same kind of customer as in the accepted-quote fact, but with Hold set to 1.
            Exec("INSERT INTO Customer (CustomerNumber, AccountNumber, CustomerName, Title, Initial, Account, Vatable, IsWholesale, IsInternational, Hold, AllowConsignment, CreditLimit, IsActive) " +
                 "VALUES ({0}, {0}, 'Jones', 'Mr', 'K', 1, 1, 0, 0, 1, 0, 5000, 1)", cust);
            Exec("INSERT INTO QuoteHeader (QuoteNumber, CustomerNumber, CustomerName, Address1, Accepted, Invoiced, TransactionClosed) VALUES ({0}, {1}, 'Mr K Jones', '2 Main Road', 1, 0, 0)", quote, cust);
            Exec("INSERT INTO QuoteLine (QuoteNumber, PartNumber, Description, Quantity, UnitPrice, Total, Discount, DiscountedTotal, TAX, Warehouse) " +
                 "VALUES ({0}, 'TORCH', 'Test torch', 1, 50, 50, 0, 50, 15, 'MAIN')", quote);
            List<string> boxes = new List<string>();
            using (AnswerYes(boxes))
            using (frmInvoiceN frm = new frmInvoiceN { IType = frmInvoiceN.InvoiceType.QuoteInvoice, sCustomerNumber = cust, QuoteNumber = quote })
            {
                frm.Show();
                Application.DoEvents();
                // An account customer on hold is not put on account.
                Assert.Equal("Cash", Find(frm, "cmbPaymentType").Text.Trim());
            }
        }

        /// <summary>
        /// Invoicing a back order must bill what was received and not yet invoiced. 3 received less
        /// 1 already invoiced leaves 2 at 50, which is 100 in both Total and Discounted_Total,
        /// since there is no discount.
        /// </summary>
        [Fact]
        public void ABackOrderInvoiceBillsOnlyTheQuantityReceivedAndNotYetInvoiced()
        {
            melvinix.PubClass.PUserName = "admin";
            // The back-order number reaches the form through QuoteNumber, the same property a
            // quote uses.
            string bo = NewCode("BO");
            // 4 ordered at 50 (200), 3 received, 1 of them invoiced already: 2 are billed now.
            Exec("INSERT INTO InventoryBackOrderLine (BONumber, PartNumber, Description, RequiredQty, ReceivedQty, InvoiceQty, GRVed, UnitPrice, Total, Discount, DiscountedTotal) " +
                 "VALUES ({0}, 'TORCH', 'Test torch', 4, 3, 1, 1, 50, 200, 0, 200)", bo);
            List<string> boxes = new List<string>();
            using (AnswerYes(boxes))
            using (frmInvoiceN frm = new frmInvoiceN { IType = frmInvoiceN.InvoiceType.BackOrderInvoice, sCustomerNumber = "CASH", QuoteNumber = bo })
            {
                frm.Show();
                Application.DoEvents();
                var lines = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)Find(frm, "gridControl1")).MainView;
                Assert.Equal(2.0, Convert.ToDouble(lines.GetRowCellValue(0, "Quantity")));
                Assert.Equal(100.0, Convert.ToDouble(lines.GetRowCellValue(0, "Total")));
                Assert.Equal(100.0, Convert.ToDouble(lines.GetRowCellValue(0, "Discounted_Total")));
            }
        }

        /// <summary>
        /// Scanning the same part twice must raise its one line to a quantity of 2 and double the
        /// foreign-currency totals: 2 × 115 = 230.
        /// </summary>
        [Fact]
        public void AnItemScannedTwiceCountsTwiceInTheForeignTotals()
        {
            string part = NewCode("P");
            Exec("INSERT INTO Inventory (PartNumber, Barcode, Description, InventoryType, UnitPrice, LastReceivedCost, TaxType, Active, OnHandQty, Units) VALUES ({0}, {0}, 'Test torch', 'GEN', 115.0, 60.0, 'S', 1, 10, 1)", part);
            Exec("INSERT INTO InventoryWarehouse (PartNumber, Warehouse, OnHandQty, Active) VALUES ({0}, 'MAIN', 10, 1)", part);
            melvinix.PubClass.PUserName = "admin";
            List<string> boxes = new List<string>();
            using (AnswerYes(boxes))
            using (frmInvoiceN inv = new frmInvoiceN { IType = frmInvoiceN.InvoiceType.CashInvoice })
            {
                inv.Show();
                Application.DoEvents();
                Control scan = Find(inv, "txtScanLine");
                scan.Text = part; Enter(scan);
                scan.Text = part; Enter(scan);
                var lines = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)Find(inv, "gridControl1")).MainView;
                // One row, not two: a second scan of a part already on the sale adds to its line,
                // unlike the two different parts in the earlier fact.
                Assert.Equal(1, lines.RowCount);
                Assert.Equal(2.0, Convert.ToDouble(lines.GetRowCellValue(0, "Quantity")));
                // The cash sale is at a rate of 1: the foreign totals are the local ones.
                Assert.Equal(230.0, Convert.ToDouble(lines.GetRowCellValue(0, "IntTotal")));
                Assert.Equal(230.0, Convert.ToDouble(lines.GetRowCellValue(0, "IntDiscountedTotal")));
            }
        }

        /// <summary>
        /// On a foreign-currency invoice, rounding to 0.10 must keep its difference in local
        /// currency.
        /// </summary>
        [Fact]
        public void AForeignCurrencyInvoiceKeepsItsRoundingInLocalCurrency()
        {
            string part = NewCode("P");
            Exec("INSERT INTO Inventory (PartNumber, Barcode, Description, InventoryType, UnitPrice, LastReceivedCost, TaxType, Active, OnHandQty, Units) VALUES ({0}, {0}, 'Test torch', 'GEN', 15.43, 6.0, 'S', 1, 10, 1)", part);
            Exec("INSERT INTO InventoryWarehouse (PartNumber, Warehouse, OnHandQty, Active) VALUES ({0}, 'MAIN', 10, 1)", part);
            melvinix.PubClass.PUserName = "admin";
            string inv = AccountSaleWithTorch(false);
            // The helper's header becomes foreign at a rate of 2 after it is written, so the form
            // loads the existing line under that rate.
            Exec("UPDATE InvoiceHeader SET IsInternational = 1, ExchangeRate = 2 WHERE InvoiceNumber = {0}", inv);
            // The current rounding is read first and written back in finally, so later facts see
            // the company value.
            double was = FinancialDLLinq.GetRounding();
            // The company rounds to 0.10.
            Exec("UPDATE Parameter SET Rounding = 10");
            List<string> boxes = new List<string>();
            try
            {
                using (AnswerYes(boxes))
                using (frmInvoiceN frm = new frmInvoiceN { IType = frmInvoiceN.InvoiceType.ExistingInvoice, InvoiceNumber = inv })
                {
                    frm.Show();
                    Application.DoEvents();
                    Control scan = Find(frm, "txtScanLine");
                    scan.Text = part; Enter(scan);
                    // The header is read from the form's own InvoiceHeader object rather than the
                    // database, so it shows the figures on screen before any save.
                    var header = Field<InvoiceHeader>(frm, "IVH");
                    // 100 and 15.43 round to 115.40 at 0.10: the header keeps the local -0.03, not it over the rate of 2.
                    Assert.Equal(115.4m, header.Inclusive);
                    Assert.Equal(-0.03, header.Rounding);
                }
            }
            finally { Exec("UPDATE Parameter SET Rounding = {0}", was); }
        }

        /// <summary>
        /// A quote for a temporary customer, saved with one scanned line, must be reachable through
        /// the temporary customer's transaction row and must hold that part.
        /// </summary>
        [Fact]
        public void AQuoteForATemporaryCustomerIsSavedWithItsScannedLine()
        {
            string part = NewCode("P");
            Exec("INSERT INTO Inventory (PartNumber, Barcode, Description, InventoryType, UnitPrice, LastReceivedCost, TaxType, Active, OnHandQty, Units) VALUES ({0}, {0}, 'Test torch', 'GEN', 100.0, 60.0, 'S', 1, 10, 1)", part);
            Exec("INSERT INTO InventoryWarehouse (PartNumber, Warehouse, OnHandQty, Active) VALUES ({0}, 'MAIN', 10, 1)", part);
            melvinix.PubClass.PUserName = "admin";
            // The surname is a new code, so the query below can pick out this fact's row by
            // surname alone; Single fails if none or several rows match.
            string surname = NewCode("T");
            List<string> boxes = new List<string>();
            using (AnswerYes(boxes))
            using (frmQuoteN frm = new frmQuoteN { QT = frmQuoteN.QuoteType.TempCustQuote, IsFromTemp = true, TempID = 7, CustName = "Ann", CustSurname = surname })
            {
                frm.Show();
                Application.DoEvents();
                Control scan = Find(frm, "txtScanLine");
                scan.Text = part; Enter(scan);
                ((Button)Find(frm, "btnSave")).PerformClick();
                Application.DoEvents();
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The quote number comes from the temporary-customer row written on save, and that
                // quote's line must carry the scanned part.
                string quote = db.ExecuteQuery<string>("SELECT TransNumber FROM TempCustTransaction WHERE CustSurname = {0}", surname).Single().Trim();
                Assert.Equal(part, db.QuoteLines.Single(x => x.QuoteNumber == quote).PartNumber.Trim());
            }
        }

        /// <summary>
        /// A price typed over a quote line must survive a second scan of the same part: the
        /// quantity goes to 2 at the typed 80.
        /// </summary>
        [Fact]
        public void ScanningAQuoteItemAgainKeepsThePriceTypedOnItsLine()
        {
            string part = NewCode("P");
            Exec("INSERT INTO Inventory (PartNumber, Barcode, Description, InventoryType, UnitPrice, LastReceivedCost, TaxType, Active, OnHandQty, Units) VALUES ({0}, {0}, 'Test torch', 'GEN', 100.0, 60.0, 'S', 1, 10, 1)", part);
            Exec("INSERT INTO InventoryWarehouse (PartNumber, Warehouse, OnHandQty, Active) VALUES ({0}, 'MAIN', 10, 1)", part);
            melvinix.PubClass.PUserName = "admin";
            List<string> boxes = new List<string>();
            using (AnswerYes(boxes))
            using (frmQuoteN frm = new frmQuoteN { QT = frmQuoteN.QuoteType.TempCustQuote, IsFromTemp = true, TempID = 7, CustName = "Ann", CustSurname = NewCode("T") })
            {
                frm.Show();
                Application.DoEvents();
                Control scan = Find(frm, "txtScanLine");
                scan.Text = part; Enter(scan);
                var lines = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)Find(frm, "gridControl1")).MainView;
                // The salesman types 80 over the 100 in the line's Unit Price cell, then scans the torch again.
                lines.SetRowCellValue(0, "UnitPrice", 80.0);
                scan.Text = part; Enter(scan);
                Assert.Equal(2.0, Convert.ToDouble(lines.GetRowCellValue(0, "Quantity")));
                // 2 × 80 = 160. Had the rescan put the Inventory price of 100 back, this would be
                // 200.
                Assert.Equal(160.0, Convert.ToDouble(lines.GetRowCellValue(0, "Total")));
                Assert.Equal(160.0, Convert.ToDouble(lines.GetRowCellValue(0, "DiscountedTotal")));
                // No discount was given, so the header shows none.
                Assert.Equal(0.0, Field<QuoteHeader>(frm, "QH").Discount);
            }
        }

        /// <summary>
        /// Crediting an account invoice sold five periods ago must take its 115 off Ageing05, the
        /// oldest bucket, and not off the current one.
        /// </summary>
        [Fact]
        public void AnAccountInvoiceFivePeriodsOldIsCreditedOffTheOldestAgeing()
        {
            Assert.True(frmLogin.SignIn("admin", "admin", out string message), message);
            string cust = NewCode("AC");
            string part = NewCode("P");
            string inv = NewCode("IV");
            // The year began six months ago, so this is period 7 and an invoice in period 2 is five periods old.
            DateTime start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-6);
            DateTime sold = start.AddMonths(1).AddDays(9);
            // PFirstPeriod is written as text in the current culture's short date format.
            melvinix.PubClass.PFirstPeriod = start.ToShortDateString();
            // Period 7 is this month, since start plus six months is the current month.
            melvinix.PubClass.PThisPeriod = "7";
            // The 115 sits only in Ageing05, where an invoice five periods old is aged.
            Exec("INSERT INTO Customer (CustomerNumber, CustomerName, Account, Ageing01, Ageing02, Ageing03, Ageing04, Ageing05) VALUES ({0}, 'One', 1, 0, 0, 0, 0, 115)", cust);
            Exec("INSERT INTO Inventory (PartNumber, Barcode, Description, InventoryType, UnitPrice, LastReceivedCost, TaxType, Active, OnHandQty, Units) VALUES ({0}, {0}, 'Test torch', 'GEN', 115.0, 60.0, 'S', 1, 10, 1)", part);
            Exec("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, CustomerName, AccountNumber, PaymentType, Salesman, InvoiceDate, ClosedDate, SubTotal, Exclusive, VAT, Inclusive, DiscountPerc, TransactionClosed, Cancelled, NoVat, IsWholesale, IsInternational, ExchangeRate, Batched) " +
                 "VALUES ({0}, {1}, 'One', {1}, 'Account', 'admin', {2}, {2}, 100, 100, 15, 115, 0, 1, 0, 1, 0, 0, 1, 1)", inv, cust, sold);
            Exec("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, Description, Quantity, CreditQty, UnitPrice, Total, Discount, Discounted_Total, TAX, Warehouse, Units, UnitQty) " +
                 "VALUES ({0}, {1}, 'Test torch', 1, 0, 115, 115, 0, 115, 15, 'MAIN', 1, 1)", inv, part);
            // The journal entry carries the sale date, as the invoice header does, and not today's
            // date.
            Exec("INSERT INTO Journal (Client, Amount, IntAmount, JournalDate, JournalDesc, Posted, Reference) VALUES ({0}, 115, 0, {1}, 'Invoice', 1, {2})", cust, sold, inv);

            List<string> boxes = new List<string>();
            using (AnswerYes(boxes))
            using (frmCreditNoteN frm = new frmCreditNoteN { IsNew = true })
            {
                frm.Show();
                Application.DoEvents();
                Find(frm, "txtFindInvoice").Text = inv;
                ((DevExpress.XtraEditors.SimpleButton)Find(frm, "btnFindInvoice")).PerformClick();
                Application.DoEvents();
                var lines = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)Find(frm, "gCCreditLines")).MainView;
                lines.SetRowCellValue(0, "Quantity", 1);
                Find(frm, "meNotes").Text = "Returned";
                Application.DoEvents();
                ((DevExpress.XtraEditors.SimpleButton)Find(frm, "btnSave")).PerformClick();
                Application.DoEvents();
            }

            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.Equal(0.0, db.Customers.Where(x => x.CustomerNumber == cust).Select(x => x.Ageing05).Single(), 2);
        }

        /// <summary>
        /// Opening the special discount on a line must propose 10% of its 115 inclusive, and accept
        /// an amount up to the VAT-inclusive cap set by 80% of cost.
        /// </summary>
        [Fact]
        public void ASpecialDiscountStartsAtTenPercentOfTheLineAndIsCappedWithItsVat()
        {
            melvinix.PubClass.PUserName = "admin";
            // One torch at 115.00 with 15% VAT (100.00 excl) that cost 50.00.
            var line = new InvoiceLine { PartNumber = "TORCH", Description = "Test torch", UnitPrice = 115, Quantity = 1, TAX = 15, LastReceivedCost = 50 };
            // iInvoiceMax is set to 100, well above the percentages tried here.
            using (frmSpecialDiscount frm = new frmSpecialDiscount { INVLine = line, InvoiceNumber = NewCode("IV"), CustomerNumber = "CASH", iInvoiceMax = 100 })
            {
                frm.Show();
                Application.DoEvents();
                var amount = (DevExpress.XtraEditors.SpinEdit)Find(frm, "seDiscountAmount");
                // 11.50 is 10% of 115; SpinEdit values are decimal, hence the m literals.
                Assert.Equal(11.50m, amount.Value);
                Assert.Equal(10m, ((DevExpress.XtraEditors.SpinEdit)Find(frm, "seDiscountPerc")).Value);
                // At most 60% of the excl total comes off (down to 80% of cost): 69.00 with VAT.
                amount.Value = 69m;
                Assert.Equal(69m, amount.Value);
            }
        }

        /// <summary>
        /// Cashing up must mark as CashedUp only the payments that were loaded on screen. A payment
        /// written between the load and the Cash Up click must stay open.
        /// </summary>
        [Fact]
        public void CashingUpMarksTheLoadedPaymentsAndNotOneTakenAfterTheLoad()
        {
            melvinix.PubClass.ValreRio = true;
            string loaded = NewCode("I"), later = NewCode("I");
            // One insert text serves both payments: 10 in cash at till T1, each using its invoice
            // number as its receipt number. CashedUp 0 makes both of them candidates for a load.
            string insert = "INSERT INTO Payment (InvoiceNumber, Receipt_Number, PaymentDate, CustomerNumber, Amount, Cash, Change, CreditCard, PaymentType, TillName, BranchCode, CashDrawer, [User], CashedUp) VALUES ({0}, {0}, {1}, 'CASH', 10, 10, 0, 0, 'Cash', 'T1', 'T1', '1', 'cashier', 0)";
            Exec(insert, loaded, DateTime.Now);
            List<string> boxes = new List<string>();
            using (CloseDialogs(boxes, true))
            using (var frm = new frmValreRio())
            {
                frm.Show();
                Application.DoEvents();
                // The load runs on a BackgroundWorker, and the fact waits until the worker is no
                // longer busy.
                Field<DevExpress.XtraEditors.SimpleButton>(frm, "btnGetValreRio").PerformClick();
                var bgw = Field<System.ComponentModel.BackgroundWorker>(frm, "bgw");
                WaitFor(() => !bgw.IsBusy);
                // BackgroundWorker raises RunWorkerCompleted through the UI thread's message
                // queue, so the grid is filled only after this pump.
                Application.DoEvents();
                // A sale taken while the loaded cash-up is on screen.
                Exec(insert, later, DateTime.Now);
                // Cash Up is clicked straight away, with the later payment already in the table.
                Field<DevExpress.XtraEditors.SimpleButton>(frm, "btnValreRio").PerformClick();
            }
            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.Equal(new[] { loaded }, db.ExecuteQuery<string>("SELECT InvoiceNumber FROM Payment WHERE InvoiceNumber IN ({0}, {1}) AND CashedUp = 1", loaded, later).ToArray());
        }

        /// <summary>
        /// A payment already cashed up on a fixed past day must show in a by-date load made after
        /// the division's invoices were opened, so that view does not leave the chosen range
        /// behind.
        /// </summary>
        [Fact]
        public void ADivisionsInvoicesOpenedFromTheCashUpLeaveTheChosenRangeForTheNextLoad()
        {
            DateTime day = new DateTime(2001, 5, 6, 10, 0, 0);
            string inv = NewCode("I");
            // CashedUp 1 keeps this payment out of the first load of payments not yet cashed up,
            // so only the date-range load can show it.
            Exec("INSERT INTO Payment (InvoiceNumber, Receipt_Number, PaymentDate, CustomerNumber, Amount, Cash, Change, CreditCard, PaymentType, TillName, BranchCode, CashDrawer, [User], CashedUp) VALUES ({0}, {0}, {1}, 'CASH', 10, 10, 0, 0, 'Cash', 'T1', 'T1', '1', 'cashier', 1)", inv, day);
            List<string> boxes = new List<string>();
            using (CloseDialogs(boxes))
            using (var frm = new frmValreRio())
            {
                frm.Show();
                Application.DoEvents();
                // Both bounds are that same day, and the payment's morning time falls inside it.
                Field<DevExpress.XtraEditors.DateEdit>(frm, "deFrom").DateTime = day.Date;
                Field<DevExpress.XtraEditors.DateEdit>(frm, "deTo").DateTime = day.Date;
                var get = Field<DevExpress.XtraEditors.SimpleButton>(frm, "btnGetValreRio");
                var bgw = Field<System.ComponentModel.BackgroundWorker>(frm, "bgw");
                // The not-cashed-up load, a division's invoices, then the chosen range.
                get.PerformClick();
                WaitFor(() => !bgw.IsBusy);
                Application.DoEvents();
                // The division handler is private, so it is invoked through reflection with the
                // form as sender and empty arguments, as a click would call it.
                frm.GetType().GetMethod("rbtnWarehouseInvoices_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { frm, EventArgs.Empty });
                Field<DevExpress.XtraEditors.CheckEdit>(frm, "chkByDate").Checked = true;
                get.PerformClick();
                WaitFor(() => !bgw.IsBusy);
                Application.DoEvents();
                // After the second load the payment must be in the binding list behind the grid.
                Assert.Contains(Field<BindingSource>(frm, "bsPayment").List.Cast<FinancialDLLinq.ValreRioPaymentInfo>(), p => p.InvoiceNumber.Trim() == inv);
            }
        }

        /// <summary>
        /// A by-date load must take in payments up to the very end of its last day. Unticking By
        /// Date after such a load must keep Cash Up hidden.
        /// </summary>
        [Fact]
        public void ACashUpOfADateRangeTakesAllOfItsLastDayAndIsNotOfferedForCashingUp()
        {
            // Taken at 23:59:30 on the last day of the range.
            DateTime day = new DateTime(2001, 3, 4);
            string inv = NewCode("I");
            // 24 × 3600 - 30 = 86370 seconds after midnight, thirty seconds before the day ends.
            // An upper bound at the start of the last day would miss this payment.
            Exec("INSERT INTO Payment (InvoiceNumber, Receipt_Number, PaymentDate, CustomerNumber, Amount, Cash, Change, CreditCard, PaymentType, TillName, BranchCode, CashDrawer, [User], CashedUp) VALUES ({0}, {0}, {1}, 'CASH', 10, 10, 0, 0, 'Cash', 'T1', 'T1', '1', 'cashier', 1)", inv, day.AddSeconds(24 * 3600 - 30));
            List<string> boxes = new List<string>();
            using (CloseDialogs(boxes))
            using (var frm = new frmValreRio())
            {
                frm.Show();
                Application.DoEvents();
                // From and To are both that day at midnight.
                Field<DevExpress.XtraEditors.DateEdit>(frm, "deFrom").DateTime = day;
                Field<DevExpress.XtraEditors.DateEdit>(frm, "deTo").DateTime = day;
                var byDate = Field<DevExpress.XtraEditors.CheckEdit>(frm, "chkByDate");
                byDate.Checked = true;
                Field<DevExpress.XtraEditors.SimpleButton>(frm, "btnGetValreRio").PerformClick();
                var bgw = Field<System.ComponentModel.BackgroundWorker>(frm, "bgw");
                WaitFor(() => !bgw.IsBusy);
                Application.DoEvents();
                Assert.Contains(Field<BindingSource>(frm, "bsPayment").List.Cast<FinancialDLLinq.ValreRioPaymentInfo>(), p => p.InvoiceNumber.Trim() == inv);
                // Unticked after a date range was loaded: Cash Up stays hidden.
                byDate.Checked = false;
                // Visible is read straight after the untick: Cash Up must not come back while the
                // date-range rows are still on screen.
                Assert.False(Field<DevExpress.XtraEditors.SimpleButton>(frm, "btnValreRio").Visible);
            }
        }
    }
}
