using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;
using Xunit;
using static MiraLin.Tests.TestKit;

namespace MiraLin.Tests
{
    /// <summary>
    /// A credit exchange, through its screen as the main window opens it: a new note
    /// reads the invoice the goods come back on and offers only the lines still left to credit;
    /// saving stays off while nothing comes back and nothing goes out.
    /// </summary>
    public class CreditExchangeTests
    {
        [Fact]
        public void ANewCreditExchangeOffersTheInvoiceLinesStillToCredit()
        {
            melvinix.PubClass.PUserName = "admin";
            string inv = NewCode("IV");
            string item = NewCode("P");
            Exec("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, CustomerName, PaymentType, Salesman, InvoiceDate, ClosedDate, Inclusive, TransactionClosed) " +
                 "VALUES ({0}, 'CASH', 'Cash Sale', 'Cash', 'SALES1', {1}, {1}, 46.00, 1)", inv, DateTime.Now);
            // Three sold and one already credited: two are left to come back.
            Exec("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, Description, Quantity, CreditQty, UnitPrice, Total, Discounted_Total, TAX, Warehouse) " +
                 "VALUES ({0}, {1}, 'Test item', 3, 1, 10, 30, 30, 15, 'MAIN')", inv, item);
            // Fully credited already: not offered.
            Exec("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, Description, Quantity, CreditQty, UnitPrice, Total, Discounted_Total, TAX, Warehouse) " +
                 "VALUES ({0}, {1}, 'Returned item', 2, 2, 8, 16, 16, 15, 'MAIN')", inv, item + "X");

            List<string> boxes = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (open.Modal) { boxes.Add(open.Text); open.Close(); }
            };
            timer.Start();
            using (timer)
            using (frmCreditExchange ce = new frmCreditExchange { fAction = (int)PubEnums.FAction.faAdd })
            {
                ce.Show();
                Application.DoEvents();
                Assert.False(ce.Controls.Find("btnSave", true).Single().Enabled);

                // The cashier types the invoice number and presses Enter.
                TextEdit invoice = (TextEdit)ce.Controls.Find("txtInvoiceNumber", true).Single();
                invoice.Text = inv;
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(invoice, new object[] { new KeyEventArgs(Keys.Enter) });
                Application.DoEvents();

                // The note's header now shows the invoice's customer.
                Assert.Equal("Cash Sale", ce.Controls.Find("txtCustName", true).Single().Text);
                Assert.Equal("CASH", ce.Controls.Find("txtCustomerNumber", true).Single().Text);

                GridView lines = (GridView)((GridControl)ce.Controls.Find("grdInvoiceLines", true).Single()).MainView;
                Assert.Equal(1, lines.RowCount);
                Assert.Equal(item, lines.GetRowCellValue(0, "PartNumber"));
                Assert.Equal(3.0, Convert.ToDouble(lines.GetRowCellValue(0, "InvoiceQty")));
                Assert.Equal(1.0, Convert.ToDouble(lines.GetRowCellValue(0, "CreditQty")));
                Assert.Equal(10.0, Convert.ToDouble(lines.GetRowCellValue(0, "UnitPrice")));
                Assert.Equal(0.0, Convert.ToDouble(lines.GetRowCellValue(0, "Quantity")));
                // Nothing returned and nothing taken yet: Save stays off.
                Assert.False(ce.Controls.Find("btnSave", true).Single().Enabled);
                Assert.Empty(boxes);
            }
        }
    }
}
