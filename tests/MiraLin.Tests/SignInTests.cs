/*
 * Tests call the sign-in check of frmLogin and the supervisor check of frmSupervisorPassword
 * against the seeded database, then read the static values those calls leave in PubClass. Each
 * test signs in first, because the user, rights, warehouse and till values asserted here are only
 * set by that call. The printer test adds a DefaultPrinters row for this workstation, signs in
 * again so the row is read, and removes the row afterwards.
 */
using melvinix;
using Xunit;

namespace MiraLin.Tests
{
    /// <summary>
    /// Signs in through the sign-in window's own check against the seeded user of db/NewDataSQL.sql (admin/admin)
    /// on the SQL Server stand-in.
    /// </summary>
    public class SignInTests
    {
        [Fact]
        public void SeededUserSignsInWithItsRightsFromTheDatabase()
        {
            Assert.True(frmLogin.SignIn("admin", "admin", out string message), message);

            Assert.Equal("admin", PubClass.PUserName, ignoreCase: true);
            Assert.True(PubClass.PUserID > 0);
            // The seeded user's rights (db/NewDataSQL.sql).
            Assert.True(PubClass.IsSupervisor);
            Assert.True(PubClass.InvoiceAmend && PubClass.InvoiceDiscount && PubClass.InvoicePriceOverride);
            Assert.True(PubClass.qQuoteDiscount && PubClass.qQuotePriceOverride);
            Assert.True(PubClass.UserMaintenance && PubClass.CancelGRV && PubClass.Accounting);   // from its rights group
            Assert.False(string.IsNullOrEmpty(PubClass.PMyDefaultWH));
            // After sign-in the working warehouse starts out as the user's default warehouse.
            Assert.Equal(PubClass.PMyDefaultWH, PubClass.iWareHouse);
            Assert.Equal("TILL1", PubClass.TillName);
            Assert.NotEmpty(PubClass.MyTaxTypes);
            // Module licences stay off.
            Assert.False(PubClass.FirearmControlM || PubClass.MyBonusM || PubClass.AccountingM || PubClass.DocManM);
        }

        [Fact]
        public void PrintersComeFromTheWorkstationsRow()
        {
            Assert.True(frmLogin.SignIn("admin", "admin", out string message), message);
            // The key is the processor ID joined to the till name, both read from PubClass, so the
            // first sign-in must run before this row is built.
            var row = new MelvinixDataLib.DefaultPrinter
            {
                CPUID = PubClass.ProcessorID + PubClass.TillName, UserName = "admin",
                DefaultPrinter1 = "A4 Printer", ReceiptPrinter = "Slip Printer", LabelPrinter = "Label Printer"
            };
            using (var db = new MelvinixDataLib.MelvinixDataContext())
            {
                db.DefaultPrinters.InsertOnSubmit(row);
                db.SubmitChanges();
                try
                {
                    // A second sign-in is needed because the printer values are read from the row
                    // only at sign-in time.
                    Assert.True(frmLogin.SignIn("admin", "admin", out message), message);
                    Assert.Equal("Slip Printer", PubClass.PReceiptPrinter);
                    Assert.Equal("Label Printer", PubClass.PLabelPrinter);
                    Assert.Equal("A4 Printer", PubClass.PMyDefaultPrinter);
                }
                finally
                {
                    // Deleting in finally removes the row even when an assertion above fails, so
                    // later sign-ins do not pick it up.
                    db.DefaultPrinters.DeleteOnSubmit(row);
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void WrongPasswordAndUnknownUserAreRefused()
        {
            Assert.False(frmLogin.SignIn("admin", "not-the-password", out string message));
            // Only the wrong-password case has a fixed message; for an unknown user the test only
            // requires some message.
            Assert.Equal("Wrong password.", message);
            Assert.False(frmLogin.SignIn("nobody-of-that-name", "admin", out message));
            Assert.NotEmpty(message);
        }

        [Fact]
        public void SupervisorPasswordGivesTheSupervisorsLimits()
        {
            // A successful supervisor check records the supervisor's name in PubClass, separately
            // from the signed-in user.
            Assert.True(MelvinixAccount.frmSupervisorPassword.Authorize("admin", "admin", out string message), message);
            Assert.Equal("admin", PubClass.PSuperUserName, ignoreCase: true);
            Assert.False(MelvinixAccount.frmSupervisorPassword.Authorize("admin", "wrong", out message));
        }
    }
}
