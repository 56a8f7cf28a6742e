using System;
using System.Linq;
using MelvinixDataLib;
using MiraLin.Classes;
using MiraLin.UserControls.Other;
using Xunit;

namespace MiraLin.Tests
{
    /// <summary>
    /// Issue 16, sales and till, through the classes the sales screens call: the salesman change
    /// of an invoice and a credit note, the due date of a recurring invoice, and the printer check
    /// before a receipt is printed.
    /// </summary>
    public class SalesTests
    {
        static string NewCode(string Prefix) { return Prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper(); }

        static void Exec(string sql, params object[] args)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
                db.ExecuteCommand(sql, args);
        }

        [Fact]
        public void ChangeSalesPersonMovesAnInvoiceToTheNewSalesman()
        {
            string inv = NewCode("IV");
            Exec("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, Salesman) VALUES ({0}, 'CASH', 'OLDSALES')", inv);

            var frm = new frmChangeSalesPersonN { CurrentSalesPerson = "OLDSALES", TransactionNumber = inv, IsInvoice = true };
            Assert.True(frm.SaveSalesPerson("NEWSALES"));
            Assert.Equal("NEWSALES", frm.CurrentSalesPerson);

            using (MelvinixDataContext db = new MelvinixDataContext())
                Assert.Equal("NEWSALES", db.InvoiceHeaders.Where(x => x.InvoiceNumber == inv).Select(x => x.Salesman).Single().Trim());
        }

        [Fact]
        public void ChangeSalesPersonOfAMissingCreditNoteChangesNothing()
        {
            var frm = new frmChangeSalesPersonN { CurrentSalesPerson = "OLDSALES", TransactionNumber = NewCode("CN"), IsInvoice = false };
            Assert.False(frm.SaveSalesPerson("NEWSALES"));
            Assert.Equal("OLDSALES", frm.CurrentSalesPerson);
        }

        [Fact]
        public void RecurringInvoiceFallsDueAfterItsPeriod()
        {
            DateTime last = new DateTime(2026, 1, 31);
            Assert.Equal(new DateTime(2026, 2, 7), ctrlRecurringInvoiceSetup.NextDate(last, clsRecurringInvoices.PeriodType.Weekly));
            Assert.Equal(new DateTime(2026, 2, 28), ctrlRecurringInvoiceSetup.NextDate(last, clsRecurringInvoices.PeriodType.Monthly));
            Assert.Equal(new DateTime(2026, 2, 28), ctrlRecurringInvoiceSetup.NextDate(new DateTime(2026, 1, 15), clsRecurringInvoices.PeriodType.Month_End));
            Assert.Equal(new DateTime(2027, 1, 31), ctrlRecurringInvoiceSetup.NextDate(last, clsRecurringInvoices.PeriodType.Yearly));
            Assert.Equal(last, ctrlRecurringInvoiceSetup.NextDate(last, clsRecurringInvoices.PeriodType.Unspecified));
        }

        [Fact]
        public void AReceiptIsNotPrintedOnAPrinterThatIsNotThere()
        {
            Assert.Equal(melvinix.PrinterStatusHelper.PrinterStatus.NotSet, melvinix.PrinterStatusHelper.CheckPrinterStatus(""));
            Assert.NotEqual("Online", melvinix.PrinterStatusHelper.CheckPrinterStatus(NewCode("NoSuchPrinter")).ToString());
        }
    }
}
