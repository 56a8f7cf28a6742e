/*
 * Drives task, back order, transfer and firearm register screens on the database and checks what
 * the screens store. The task test builds frmTask as an invoice screen does, saves it, and then
 * follows the stored tasks through TaskList and TaskCommands: listing by party, counts per user, a
 * reply and a close. The back order and transfer tests save through the forms and read the rows
 * back with MelvinixDataContext, including a transfer reopened by number that gets a second line.
 * The firearm test opens a register form modally while the module flag is off, and uses a timer to
 * close the licence box that blocks ShowDialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MelvinixTasks;
using MelvinixTasks.CommandHelper;
using MelvinixTasks.Tasks;
using Xunit;

namespace MiraLin.Tests
{
    /// <summary>
    /// The maker's modules on the SQL Server stand-in: a task made the way a document screen makes
    /// it is stored and listed, and a licensed module's entry form shows its "Module not Licensed"
    /// message and closes.
    /// </summary>
    public class ModulesTests
    {
        [Fact]
        public void TaskFromAnInvoiceIsStoredListedAndCounted()
        {
            // Ticks make the transaction, party and clerk names unique per run, so the counts
            // below see only this test's tasks.
            string unique = DateTime.Now.Ticks.ToString();
            melvinix.PubClass.PUserName = "admin";
            using (frmTask f = new frmTask())
            {
                // As frmInvoiceN does for its task button.
                f.iAction = 1;
                f.iTransactionType = "INVOICE";
                f.iTransactionNumber = "INV" + unique;
                f.iCustSupNumber = "CUST/C" + unique;
                f.iName = "Smith , J";
                f.AdditionalRecipient = "clerk" + unique;
                // These properties are set before Show, as the invoice screen sets them.
                f.IsfromMainTask = false;
                f.Show();
                // Controls are looked up by name on the shown form. The To box holds admin, and
                // AdditionalRecipient adds the clerk.
                f.Controls["cmbTo"].Text = "admin";
                f.Controls["txtMessage"].Text = "Phone the customer about the delivery.";
                f.Save();
                Assert.Equal(DialogResult.OK, f.DialogResult);
                // Two tasks are saved for one message: one to the cmbTo user and one to the
                // AdditionalRecipient.
                Assert.Equal(2, f.SavedTaskIDs.Count);
            }

            var listed = TaskList.ForParty("CUST/C" + unique);
            Assert.Equal(2, listed.Count);
            Assert.All(listed, t => Assert.Equal("INVOICE", t.TransactionType));
            Assert.All(listed, t => Assert.Equal("INV" + unique, t.TransactionNumber));
            // The clerk's copy comes from admin, who is PUserName set at the start, and it starts
            // with status New.
            Assert.Contains(listed, t => t.ToUser == "clerk" + unique && t.FromUser == "admin" && t.Status == "New");
            Assert.Equal(1, TaskList.Count("clerk" + unique).NewTasks);

            // The clerk answers: the reply counts for admin; closing moves the clerk's task to closed.
            int clerkTask = listed.Single(t => t.ToUser == "clerk" + unique).ID;
            int repliesBefore = TaskList.Count("admin").Replies;
            TaskCommands.Reply(clerkTask, "clerk" + unique, "Done.");
            // The reply is counted for admin, the task's sender, and not for the clerk who wrote
            // it.
            Assert.Equal(repliesBefore + 1, TaskList.Count("admin").Replies);
            TaskCommands.Close(clerkTask);
            var clerk = TaskList.Count("clerk" + unique);
            Assert.Equal(0, clerk.NewTasks);
            Assert.Equal(1, clerk.Closed);
            // The reply is stored as a third task row on the same party: the two originals plus
            // one reply.
            Assert.Equal(3, TaskList.ForParty("CUST/C" + unique).Count);
        }

        [Fact]
        public void BackOrderAndTransferAreSavedAndReopened()
        {
            // Ticks currently have 18 digits, so Substring(8) keeps the last 10 and the code is
            // "CT" plus 10 digits, 12 characters in all.
            string cust = "CT" + DateTime.Now.Ticks.ToString().Substring(8);
            using (var db = new MelvinixDataLib.MelvinixDataContext())
                db.ExecuteCommand("INSERT INTO Customer (CustomerNumber, CustomerName) VALUES ({0}, {1})", cust, "Module Test");

            // As the customer profile opens a new back order, and the back order list reopens it.
            string boNumber;
            // IsNewBO makes the form create a back order number on save, which is read back from
            // BONumber.
            using (var bo = new MelvinixBackorder.frmBackorder { CustomerNumber = cust, IsFromCust = true, IsNewBO = true })
            {
                bo.Show();
                var line = bo.AddLine();
                line.PartNumber = "P1";
                line.RequiredQty = 2;
                line.UnitPrice = 10;
                // Save reports success as a bool; the stored rows are then checked in a fresh
                // context, not through the form.
                Assert.True(bo.Save());
                boNumber = bo.BONumber;
            }
            using (var db = new MelvinixDataLib.MelvinixDataContext())
            {
                Assert.Equal(cust, db.InventoryBackOrders.Single(x => x.BONumber == boNumber).CustomerNumber);
                Assert.Equal(2, db.InventoryBackOrderLines.Single(x => x.BONumber == boNumber).RequiredQty);
            }

            string ibtNumber;
            // A new transfer for the same customer; its number is taken from IWTNumber after the
            // save.
            using (var ibt = new MelvinixTransfers.frmIBTcs { IsNew = true, CustomerNumber = cust })
            {
                ibt.Show();
                var line = ibt.AddLine();
                line.PartNumber = "P1";
                line.OHTransQty = 3;
                line.UnitCost = 5;
                Assert.True(ibt.Save());
                ibtNumber = ibt.IWTNumber;
            }
            // Reopening the transfer by number and saving it must add a line to the existing
            // transfer rather than start a new one.
            using (var ibt = new MelvinixTransfers.frmIBTcs { IsNew = false, IWTNumber = ibtNumber })
            {
                ibt.Show();
                var line = ibt.AddLine();
                line.PartNumber = "P2";
                line.OHTransQty = 1;
                Assert.True(ibt.Save());
            }
            // Ordering by ID checks that P1 from the first save comes before P2 from the reopened
            // save, and that there are no other lines.
            using (var db = new MelvinixDataLib.MelvinixDataContext())
                Assert.Equal(new[] { "P1", "P2" }, db.TransfersIBTLines.Where(x => x.IBTNumber == ibtNumber).OrderBy(x => x.ID).Select(x => x.PartNumber).ToArray());
        }

        [Fact]
        public void FirearmRegisterShowsModuleNotLicensed()
        {
            // A precondition: the register must see its module as unlicensed.
            Assert.False(melvinix.PubClass.FirearmControlM);
            // As frmGRVN's serial button opens the register when the module is licensed.
            var frm = new MelvinixFAC.frmFirearmRegisterN { ViewRegisterOnly = true, FARegID = 1, IsFromInvoice = false, InvoiceNumber = "" };
            bool boxSeen = false;
            // ShowDialog blocks this thread, so a timer on the same message loop looks every 100
            // ms for a modal form other than the register and closes it.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // OpenForms is copied with ToList because closing a form changes the collection
                // while it is being walked.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (open != frm && open.Modal)
                    {
                        boxSeen = true;
                        open.Close();
                    }
            };
            timer.Start();
            frm.ShowDialog();
            timer.Stop();

            // A modal box other than the register was shown and closed by the timer.
            Assert.True(boxSeen);
            Assert.Equal("Firearm Control Module not Licensed. Please contact your software supplier for a license.", frm.LicenceMessage);
            // After the box, the register has closed itself.
            Assert.False(frm.Visible);
        }
    }
}
