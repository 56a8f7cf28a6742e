/*
 * Handles the document, legal, signature and loyalty-registration actions of the customer detail
 * control, each started by a UI event and most ending with LoadCust(_CustNumber) so the screen
 * re-reads the customer after a write. Documents are fetched from the DMS by customer number into
 * bsDMSFile, and the grid events keep SelectedRow pointing at the row that the view, delete, mail
 * and metadata-popup handlers read the document Id from. The legal button branches on
 * ThisCust.LegalActionTaken: hand-over sets flags, writes notes, zeroes the credit balance and
 * posts a pair of opposite journal entries, while return clears the flag and posts the legal
 * balance back. The status combos save the bound customer through FDB and then append a dated
 * note. Loyalty registration either checks email, postal code and ID number before
 * auto-registering, or opens the member profile form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using FeroxDataLib;
using ferox;
using DevExpress.XtraEditors;
using Ninject;
using FeroxDMS;
using FeroxDMS.Classes;
using MiraLin.UserControls;
using MiraLin.GeneralUI;

namespace MiraLin
{
    public partial class ctrlCustomerDetail : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// Reads the chosen text first, then commits pending edits in order: Validate pushes the
        /// editor's value, EndEdit moves it into the bound Customer, and SubmitChanges writes it
        /// through FDB. If SubmitChanges ran before EndEdit, the new status would not yet be in the
        /// entity and would not be saved.
        /// </summary>
        private void cmbStatementStatus_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            string stat = cmbStatementStatus.Text;

            Validate();
            bsCustomer.EndEdit();
            FDB.SubmitChanges();

            picEdit.Visible = false;
            picView.Visible = true;

            string zNotes = "";
            // The leading CRLF puts the entry on its own line, e.g. status "paid" set by user
            // admin gives "\r\n<time>:ADMIN : STATEMENT STATUS Changed to :PAID", followed by any
            // text typed in meNewNote on the next line.
            zNotes = "\r\n" + DateTime.Now.ToString() + ":" + ferox.PubClass.PUserName.ToUpper() + " : STATEMENT STATUS Changed to :" + stat.ToUpper();
            zNotes = zNotes + "\r\n" + meNewNote.Text;
            FeroxDataLib.CustomerCommDL.UpdateCustNotes(_CustNumber, zNotes);

            LoadCust(_CustNumber);
        }

        #region Documents


        /// <summary>
        /// Rebinds the documents grid from a fresh DMS query by customer number; the load, scan and
        /// delete handlers and the Documentation tab call it so the grid matches the store after a
        /// change.
        /// </summary>
        private void LoadDocuments()
        {
            FileList = FeroxDMS.Classes.DMS.GetFileListEntityNumber(_CustNumber);
            bsDMSFile.DataSource = FileList;
        }

        /// <summary>
        /// The dialog is modal, so LoadDocuments runs only after it closes and files added in it
        /// show up at once; documents are filed under the "Customers" category with type "X" for
        /// this customer.
        /// </summary>
        private void btnLoadDocument_Click(object sender, EventArgs e) {          
            FeroxDMS.frmLoadDocuments ld = new FeroxDMS.frmLoadDocuments();
            ld.IsFromExternal = true;
            ld.DocCat = "Customers";
            ld.DocType = "X"; //BY DEFAULT 
            ld.EntityNumber = _CustNumber;
            ld.ShowDialog();
            LoadDocuments();
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // The scan form comes from the DI kernel's form factory rather than being constructed
            // directly, so the container supplies its dependencies; it gets the same category,
            // type and entity number as the load dialog.
            FeroxDMS.WinForms.IFormFactory formFactory = ferox.DI.KernelManager.Kernel.Get<FeroxDMS.WinForms.IFormFactory>();
            FeroxDMS.WinForms.frmScan s = formFactory.Create<FeroxDMS.WinForms.frmScan>();
           s.IsFromExternal = true;
            s.DocCat = "Customers";
            s.DocType = "X"; //BY DEFAULT 
            s.EntityNumber = _CustNumber;
            s.ShowDialog();
            LoadDocuments();
        }

        /// <summary>
        /// SelectedRow is the row handle that the view, delete, mail and popup handlers read the Id
        /// from; this handler and the two click handlers below keep it on the row the user last
        /// focused or clicked.
        /// </summary>
        private void gvDocuments_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvDocuments_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvDocuments_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void bbtnView_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Guid.Parse throws FormatException if the Id cell does not hold a Guid string, and
            // ToString throws if the cell value is null, e.g. when SelectedRow is not a data row.
            Guid DocID = Guid.Parse(gvDocuments.GetRowCellValue(SelectedRow, "Id").ToString());
            if (DocID != Guid.Parse("{00000000-0000-0000-0000-000000000000}"))
            {
                DMS.ViewFile(DocID);
            }
        }

        private void bbtnDelete_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The confirmation gates both deletes and the reload; answering No leaves the store
            // and the grid unchanged.
            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Delete this file?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                Guid DocID = Guid.Parse(gvDocuments.GetRowCellValue(SelectedRow, "Id").ToString());
                if (DocID != Guid.Parse("{00000000-0000-0000-0000-000000000000}"))
                {
                    string DocumentID = DocID.ToString();
                    // One data context serves both deletes: the metadata rows go first by FileID,
                    // then the Files row by Id. The {0} placeholder makes ExecuteCommand send
                    // DocumentID as a parameter rather than splicing it into the SQL text.
                    using (FeroxDMS.FeroxDMSDataContext db = new FeroxDMS.FeroxDMSDataContext())
                    {
                        db.ExecuteCommand("DELETE from FileMetaData where FileID = {0}", DocumentID);

                        // When the DMS database is enabled, the connection string is swapped for
                        // the configured DMS string between the two commands, so the Files row is
                        // deleted there while the metadata delete used the context's default
                        // connection.
                        if (DMS.IsDMSDatabaseEnabled())
                        {
                            db.Connection.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.FeroxDMSConnectionString"].ConnectionString;
                        }
                        db.ExecuteCommand("DELETE from Files where Id = {0}", DocumentID);
                    }
                }
                // Runs whenever Yes was chosen, even if the Id check skipped the deletes.
                LoadDocuments();
            }
        }

        /// <summary>
        /// Any mouse button pressed on a data cell opens the metadata popup; CalcHitInfo maps the
        /// client point to a grid part, and a press on anything other than a row cell returns early
        /// without moving SelectedRow.
        /// </summary>
        private void gvDocuments_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info;
            Point pt = new Point(e.X, e.Y);
            info = gvDocuments.CalcHitInfo(pt);

            if (info.HitTest != DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell) return;
            SelectedRow = info.RowHandle;

            Guid DocID = Guid.Parse(gvDocuments.GetRowCellValue(SelectedRow, "Id").ToString());
            if (DocID != Guid.Parse("{00000000-0000-0000-0000-000000000000}"))
            {
                // ToList materialises the query inside the using block because the context is
                // disposed right after, and a deferred LINQ to SQL query enumerated by the grid
                // later would fail; rows are sorted by KeyValue.
                using (FeroxDMS.FeroxDMSDataContext fdm = new FeroxDMS.FeroxDMSDataContext())
                    bsFileMetaData.DataSource = fdm.FileMetaDatas.Where(x => x.FileID == DocID).OrderBy(x => x.KeyValue).ToList();
                // MousePosition is the cursor's screen position, which the popup needs; pt from
                // the event is relative to the grid control.
                ShowPopupControlContainer(MousePosition);
            }
        }

        private void ShowPopupControlContainer(Point pt)
        {
            popupControlContainer1.ShowPopup(pt);
        }

        /// <summary>
        /// Fills the unbound colValue column by choosing one source field per row from ValueType: 0
        /// ShortText, 1 LongText, 2 DateTimeValue, 3 IntegerValue, 4 FloatValue, 5 Boolean. E.g. a
        /// row with ValueType 3 and IntegerValue 42 shows "42". Other ValueType values leave
        /// e.Value unset so the cell stays blank, and a null in the chosen field makes ToString
        /// throw.
        /// </summary>
        private void gvIndex_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column.FieldName == "colValue" && e.IsGetData)
            {
                switch (Convert.ToInt32(gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "ValueType")))
                {
                    case 0:
                        e.Value = gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "ShortText").ToString();
                        break;
                    case 1:
                        e.Value = gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "LongText").ToString();
                        break;
                    case 2:
                        e.Value = gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "DateTimeValue").ToString();
                        break;
                    case 3:
                        e.Value = gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "IntegerValue").ToString();
                        break;
                    case 4:
                        e.Value = gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "FloatValue").ToString();
                        break;
                    case 5:
                        e.Value = gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "Boolean").ToString();
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Toggles the customer between normal and legal handling based on
        /// ThisCust.LegalActionTaken as loaded by the last LoadCust; both amounts are read up front
        /// because hand-over posts CurrBal and return posts LegalAmount.
        /// </summary>
        private void btnUpdatelegalAction_Click(object sender, EventArgs e)
        {
            string CustNo = _CustNumber;
            double CurrBal = 0;
            double LegalAmount = 0;
            try
            {
                // CurrBal is the balance shown on the statement control and LegalAmount is the
                // legal statement balance. Each is parsed on its own; if one fails to parse, the
                // error is shown, that value stays 0, and the hand-over or return still goes ahead
                // with that amount.
                CurrBal = Convert.ToDouble(CST.txtBalance.Text);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(),
                    "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            try
            {
                LegalAmount = Convert.ToDouble(txtBalance.Text);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(),
                    "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            if (ThisCust.LegalActionTaken == false)
            {
                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to hand over Customer to Legal Department?", "Legal", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    try
                    {
                        // The credit limit text must parse as a number. It is read before anything
                        // is written, so if it does not, the catch below ends the sequence with nothing stored.
                        double zCrAmt = Convert.ToDouble(txtCreditLimit.Text.Trim());

                        chkOnHold.Checked = true;
                        chkAlert.Checked = true;

                        string zNotes = "";
                        string zLNotes = "";

                        // The general and legal notes get the same text prefixed with a bare "\n";
                        // opening the legal Notes tab later rewrites stored "\n" as "\r\n".
                        zNotes = DateTime.Now.ToString() + ": " + PubClass.PUserName + " : Customer Hand-over to Legal";
                        zNotes = "\n" + zNotes;

                        zLNotes = DateTime.Now.ToString() + ": " + PubClass.PUserName + " : Customer Hand-over to Legal";
                        zLNotes = "\n" + zLNotes;

                        CustomerCommDL.UpdateCustNotes(txtCustNumber.Text.Trim(), zNotes);
                        CustomerCommDL.UpdateCustLegalNotes(txtCustNumber.Text.Trim(), zLNotes);

                        // Sets the legal flag and records the current balance as the legal amount,
                        // then zeroes the credit balance both on screen and in storage, passing
                        // the parsed credit limit along.
                        CustomerCommDL.UpdateLegalActionTaken(CustNo, 1);
                        CustomerCommDL.UpdateLegalActionAmount(CustNo, CurrBal);

                        txtCreditBalance.Text = 0.ToString();
                        CustomerCommDL.UpdateCustCreditBalance(CustNo, 0, zCrAmt);


                        // The balance moves in two entries: the customer journal gets -CurrBal and
                        // the legal journal +CurrBal, e.g. a balance of 1500.00 posts -1500.00 to
                        // the account and 1500.00 to legal. These writes are separate calls, so an
                        // exception partway leaves the earlier ones stored.
                        FinancialDLLinq.InsertCustJournal(CustNo, DateTime.Now, "LegalHandover", "", -CurrBal, "", "Legal Hand Over", 0, ferox.PubClass.PUserName,
                           false, null);
                        FinancialDLLinq.InsertCustJournalLegal(CustNo, DateTime.Now, "LegalB/Forward", "", CurrBal, "", "Legal Hand Over", ferox.PubClass.PUserName,
                           false);

                        // The caption and mail button now match what
                        // chkLegalActionTaken_CheckedChanged sets for a checked box.
                        btnUpdatelegalAction.Text = "Remove from Legal";
                        btnMailLegal.Visible = true;
                    }
                    catch (Exception ex) 
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(),
                            "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                // Unlike the hand-over, these steps are not wrapped in a try block, so an
                // exception from any call leaves the handler.
                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("Return Customer from Legal Department?", "Legal", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    chkOnHold.Checked = false;
                    chkAlert.Checked = false;

                    string zMNotes = "";
                    string zLNotes = "";

                    zMNotes = DateTime.Now.ToString() + ": " + PubClass.PUserName + " : Customer Returned from Legal";
                    zMNotes = "\n" + zMNotes;

                    zLNotes = DateTime.Now.ToString() + ": " + PubClass.PUserName + " : Customer Returned from Legal";
                    zLNotes = "\n" + zLNotes;

                    CustomerCommDL.UpdateCustNotes(txtCustNumber.Text.Trim(), zMNotes);
                    CustomerCommDL.UpdateCustLegalNotes(txtCustNumber.Text.Trim(), zLNotes);

                    CustomerCommDL.UpdateLegalActionTaken(CustNo, 0);
                    // The reverse of the hand-over: the legal journal gets -LegalAmount and the
                    // customer journal +LegalAmount, e.g. 1500.00 posts -1500.00 to legal and
                    // 1500.00 back to the account. LegalAmount comes from txtBalance, which
                    // UpdateLegal fills when the Legal Statement tab is selected.
                    FinancialDL.InsertJournalLegal(CustNo, DateTime.Now, "Remove Legal", "", -LegalAmount, "", "Remove Legal");
                    FinancialDLLinq.InsertCustJournal(CustNo, DateTime.Now, "Return Legal", "", LegalAmount, "", "Return from Legal", 0, ferox.PubClass.PUserName,
                       false, null);

                    btnUpdatelegalAction.Text = "Transfer to Legal";
                }
            }
            // Reloads in both branches, including when a prompt was declined or the hand-over
            // failed.
            LoadCust(_CustNumber);
        }
        /// <summary>
        /// Keeps the legal button caption and the mail button in step with the checkbox; unchecking
        /// also resets the legal action date to now.
        /// </summary>
        private void chkLegalActionTaken_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLegalActionTaken.Checked)
            {
                btnUpdatelegalAction.Text = "Remove from Legal";
                btnMailLegal.Visible = true;
            }
            else
            {
                btnUpdatelegalAction.Text = "Transfer to Legal";
                dtplegalActDate.EditValue = DateTime.Now;
                btnMailLegal.Visible = false;
            }
        }

        /// <summary>
        /// Cases match the page caption text, so a tab whose Text differs from these strings
        /// triggers no load.
        /// </summary>
        private void xtbLegal_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            switch (e.Page.Text)
            {
                case "Notes":
                    string nt = CustomerCommDL.GetCustLegalNotes(_CustNumber);
                    // Normalises stored legal notes to CRLF: the first Replace turns every "\n"
                    // into "\r\n", which makes existing "\r\n" into "\r\r\n", and the second
                    // collapses those. E.g. "a\r\nb\nc" becomes "a\r\r\nb\r\nc" and then
                    // "a\r\nb\r\nc"; the result is written back before LoadCust shows it.
                    nt = nt.Replace("\n", "\r\n");
                    nt = nt.Replace("\r\r\n", "\r\n");
                    CustomerCommDL.ReplaceCustLegalNotes(_CustNumber, nt);
                    LoadCust(_CustNumber);
                    break;
                case "Legal Statement":
                    UpdateLegal();
                    break;
                case "Documentation":
                    LoadDocuments();
                    break;
            }
        }

        /// <summary>
        /// Binds the legal statement rows and moves to the last, whose Balance is shown as the
        /// current legal balance; with no rows Current is null and the box shows 0 in N2 format.
        /// The local CST here is separate from the CST member read in btnUpdatelegalAction_Click.
        /// </summary>
        private void UpdateLegal()
        {
            bsCustLegalStatement.DataSource = MiraLin.Classes.History.GetCustLegalStatement(_CustNumber);
            bsCustLegalStatement.MoveLast();
            MiraLin.Classes.History.CustStatement CST = (MiraLin.Classes.History.CustStatement)bsCustLegalStatement.Current;
            if (CST != null)
            {
                txtBalance.Text = CST.Balance.ToString("N2");
            }
            else
            {
                txtBalance.Text = 0.ToString("N2");
            }
        }

        /// <summary>
        /// Opens the payment form as a legal payment on account for this customer; the reload after
        /// the modal form closes shows any resulting balance change.
        /// </summary>
        private void btnAccPayments_Click(object sender, EventArgs e)
        {
            frmPaymentC frm = new frmPaymentC();
            frm.PType = clsPaymentProcessing.PaymentTypePayment.LegalPayment;
            frm.PaymentFrom = clsPaymentProcessing.PaymentFrom.CustomerProfle;
            frm.InvoicePaymentType = clsPaymentProcessing.InvoiceTypePayment.Account;
            frm.CustomerNumber = _CustNumber;
            frm.ShowDialog();
            LoadCust(_CustNumber);
        }

        /// <summary>
        /// Opens the journal form in legal mode; the reload picks up any entries made.
        /// </summary>
        private void btnJournalEntry_Click(object sender, EventArgs e)
        {
            frmCustomerJournal cj = new frmCustomerJournal();
            cj.CustNumber = _CustNumber;
            cj.IsLegal = true;
            cj.ShowDialog();
            LoadCust(_CustNumber);
        }

        /// <summary>
        /// The note is appended only when confirmed and meNewLegalNote has text; a header line with
        /// the time and upper-cased user comes first, then the note text on the next line.
        /// </summary>
        private void btnAddLegalNote_Click(object sender, EventArgs e)
        {
            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to this note to customer notes?", "Add Note", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes) 
            {
                if (meNewLegalNote.Text != string.Empty)
                {
                    string zNotes = "";
                    zNotes = "\r\n" + DateTime.Now.ToString() + " : NOTE : Added By " + ferox.PubClass.PUserName.ToUpper() + "" ;
                    zNotes = zNotes + "\r\n" + meNewLegalNote.Text;
                    CustomerCommDL.UpdateCustLegalNotes(_CustNumber, zNotes);
                    LoadCust(_CustNumber);
                }
            }
        }

        /// <summary>
        /// Same save-then-note sequence as cmbStatementStatus_Closed, but the entry goes to the
        /// legal notes and carries the meNewLegalNote text.
        /// </summary>
        private void cmbLegalStatus_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            string stat = cmbLegalStatus.Text;

            Validate();
            bsCustomer.EndEdit();
            FDB.SubmitChanges();

            picEdit.Visible = false;
            picView.Visible = true;

            string zNotes = "";
            zNotes = "\r\n" + DateTime.Now.ToString() + ":" + ferox.PubClass.PUserName.ToUpper() + " : LEGAL STATUS Changed to :" + stat.ToUpper();
            zNotes = zNotes + "\r\n" + meNewLegalNote.Text;
            FeroxDataLib.CustomerCommDL.UpdateCustLegalNotes(_CustNumber, zNotes);

            LoadCust(_CustNumber);
        }
        
        /// <summary>
        /// Emails the statement for the credit-control period using this control's ByDate, DateFrom
        /// and DateTo values; a Yes answer calls the variant with invoices.
        /// </summary>
        private void btnMailLegal_Click(object sender, EventArgs e)
        {
            FeroxPrinting.Classes.CustomerStatement.StatementPeriod zStatmentPeriod = default(FeroxPrinting.Classes.CustomerStatement.StatementPeriod);
            zStatmentPeriod = FeroxPrinting.Classes.CustomerStatement.StatementPeriod.CreditControl;
            DialogResult response = DevExpress.XtraEditors.XtraMessageBox.Show("Include Invoices for selected period?", "Invoice",
                                                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (response == System.Windows.Forms.DialogResult.Yes)
            {
                FeroxPrinting.Classes.CustomerStatement.EMailStatementWithInvoices(_CustNumber, zStatmentPeriod, ByDate, DateFrom, DateTo, false);
            }
            else
            {
                FeroxPrinting.Classes.CustomerStatement.EMailStatement(_CustNumber, zStatmentPeriod, ByDate, DateFrom, DateTo, false);
            }
        }

        /// <summary>
        /// Uses the credit-control period like btnMailLegal, but asks no invoice question and
        /// passes no date range.
        /// </summary>
        private void btnEmailLegalStatement_Click(object sender, EventArgs e)
        {
            FeroxPrinting.Classes.CustomerStatement.StatementPeriod zStatmentPeriod = default(FeroxPrinting.Classes.CustomerStatement.StatementPeriod);
            zStatmentPeriod = FeroxPrinting.Classes.CustomerStatement.StatementPeriod.CreditControl;
            FeroxPrinting.Classes.CustomerStatement.EMailLegalStatement(_CustNumber, zStatmentPeriod);
        }

        private void btnPrintLegal_Click(object sender, EventArgs e)
        {
            FeroxPrinting.Classes.CustomerStatement.StatementPeriod zStatmentPeriod = default(FeroxPrinting.Classes.CustomerStatement.StatementPeriod);
            zStatmentPeriod = FeroxPrinting.Classes.CustomerStatement.StatementPeriod.CreditControl;
            FeroxPrinting.Classes.CustomerStatement.PrintLegalStatement(_CustNumber, zStatmentPeriod, true);
        }

        /// <summary>
        /// Only an OK result saves anything; the captured image is re-encoded as JPEG into a byte
        /// array before storing.
        /// </summary>
        private void btnSignCapture_Click(object sender, EventArgs e)
        {
            Image _Image;
            byte[] tempByte;

            frmSignatureCapture frm = new frmSignatureCapture();
            frm.ShowDialog();

            if (frm.DialogResult == DialogResult.OK)
            {
                _Image = frm.Signature;

                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    _Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                    tempByte = ms.ToArray();
                }
                UpdateImageData(tempByte);
            }
        }

        /// <summary>
        /// Writes the bytes to the Signature of the customer currently bound in bsCustomer through
        /// its own data context, separate from FDB, so pending edits held in FDB are not submitted
        /// here. If no customer matches, FirstOrDefault returns null and the assignment throws
        /// NullReferenceException.
        /// </summary>
        public void UpdateImageData(byte[] image)
        {
            Customer zCust = new Customer();
            using (FeroxDataContext zDB = new FeroxDataContext())
            {
                Customer CurCust = (Customer)bsCustomer.Current;
                zCust = zDB.Customers.Where(Cust => Cust.CustomerNumber == CurCust.CustomerNumber).FirstOrDefault();
                zCust.Signature = image;
                zDB.SubmitChanges();
                LoadCust(_CustNumber);
            }
        }

        /// <summary>
        /// Flashes the loyalty alert by inverting its visibility on each tick, with the timer
        /// disabled while the toggle runs.
        /// </summary>
        private void tmrLoyalty_Tick(object sender, EventArgs e)
        {
            tmrLoyalty.Enabled = false;
            picLoyaltyAlert.Visible = picLoyaltyAlert.Visible == true ? false : true;
            tmrLoyalty.Enabled = true;
        }

        /// <summary>
        /// An async void event handler: awaiting the email check keeps the UI responsive, and
        /// execution resumes on the UI synchronization context, where the message boxes and forms
        /// are shown.
        /// </summary>
        private async void btnRegOnline_Click(object sender, EventArgs e)
        {
            int EmailCount = 0;
            
            // EmailCount counts customers, this one included, whose email matches ignoring case
            // and outer spaces; it stays 0 for a null or empty address and is used only in the
            // profile branch.
            if(ThisCust.EmailAddress != null && ThisCust.EmailAddress != string.Empty)
              EmailCount =  FDB.Customers.Count(x => x.EmailAddress.ToUpper().Trim() == ThisCust.EmailAddress.ToUpper().Trim());
                  
            if (IsRegisterLoyalty)
            {
                bool IsValidEmail;

                // A failed email check blocks registration only if the user answers No; otherwise
                // IsValidEmail false is passed to the registration.
                var validationResult = await Classes.SendGridEmailValidator.IsEmailValidAsync(ThisCust.EmailAddress);
                if (validationResult.IsValid)
                {
                    IsValidEmail = true;
                }
                else
                {
                    IsValidEmail = false;
                    DialogResult ResponseE = DevExpress.XtraEditors.XtraMessageBox.Show("The email address is not valid! Do you want to register client without an email address ?", "eMail Validation",
                                                                                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (ResponseE == System.Windows.Forms.DialogResult.No) return;
                }

                // Stored IDs have all spaces removed while ThisCust.IdCoNo is only trimmed, e.g.
                // stored "123 456" matches "123456"; this customer is excluded from the count.
                int IDCount = FDB.Customers.Count(x => x.IdCoNo.Trim().Replace(" ", "") == ThisCust.IdCoNo.Trim() && x.CustomerNumber != ThisCust.CustomerNumber);
                
                // Checks run in order, and the first failure shows a message and returns without
                // registering: ID "0", postal code, ID format, then ID reuse.
                if (ThisCust.IdCoNo == "0")
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Please make sure the client's ID number is correct", "Error",
                                                                                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // AddressCode must be non-null, exactly four characters long and accepted by
                // General.IsNumeric, e.g. "0181" passes while "181" or null fails.
                if ((ThisCust.AddressCode != null && ThisCust.AddressCode.Length == 4) && General.IsNumeric(ThisCust.AddressCode))
                { }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Invalid Postal Code", "Error",
                                                                                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // IdCoNo must be 13 characters long and accepted by General.IsNumeric.
                if ((ThisCust.IdCoNo.Length == 13) && General.IsNumeric(ThisCust.IdCoNo))
                { }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Invalid ID Number", "Error",
                                                                                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


                // Blocks only when more than two other customers share the ID: an IDCount of 2
                // passes, 3 fails.
                if (IDCount > 2)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("This ID Number has been used more than twice! Please check the ID number.", "Error",
                                                                                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);                   
                    return;
                }

                // The out argument replaces Response; its first item is compared with "OK" and
                // "106". On "106" the second item is shown and the customer reloaded, and any
                // other code is shown and returns without a reload.
                string[] Response = new string[2];
                bool submitted = FeroxMyBonus.clsClientRegistration.AutoRegisterNewClient(_CustNumber, true, IsValidEmail, out Response);

                if (Response[0] != "OK")
                {
                    if (Response[0] == "106")
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(Response[1].ToString(), "Member Found",
                                                                                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                        LoadCust(_CustNumber);
                    }
                    else
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(Response[0].ToString(), "Error",
                                                                                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Client Registered Successfully.", "Info",
                                                                  MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LoadCust(_CustNumber);
                }
            }
            else
            {
                // In this branch the email and reuse checks only warn; the member profile form
                // opens regardless, and Show is non-modal so the handler finishes while the form
                // stays open.
                bool IsValidEmail;

                var validationResult = await Classes.SendGridEmailValidator.IsEmailValidAsync(ThisCust.EmailAddress);
                if (validationResult.IsValid)
                {
                    IsValidEmail = true;
                }
                else
                {
                    IsValidEmail = false;
                    DevExpress.XtraEditors.XtraMessageBox.Show("The email address is not valid!?", "eMail Validation",
                                                                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }


                // EmailCount includes this customer, so this customer plus two others with the
                // same address gives 3 and shows the warning.
                if (EmailCount > 2)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("This email address have been used more than twice! Please verify the email address.", "Error",
                                                                                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);                 
                }

                FeroxMyBonus.frmMemberProfile MP = new FeroxMyBonus.frmMemberProfile();
                MP.CustomerNumber = _CustNumber;
                MP.RegFrom = FeroxMyBonus.clsClientRegistration.RegistrationFrom.CustomerProfile;
                MP.Show();
            }
        }

        private void btnChangeCustNumber_Click(object sender, EventArgs e)
        {
            frmChangeCustNumber frm = new frmChangeCustNumber();
            frm.CustNumber = _CustNumber;
            frm.SC = frmChangeCustNumber.SuppOrCust.Cust;
            frm.ShowDialog();
        }

        private void chkIncludeCredits_CheckedChanged(object sender, EventArgs e)
        {
            IncludeCredits = chkIncludeCredits.Checked;
        }

        /// <summary>
        /// Writes the document bytes to a Temp folder beside the executable under its original
        /// name, then opens the mail form with that file attached and subject
        /// "C&lt;number&gt;/Document/", e.g. customer " 123 " gives "C123/Document/".
        /// </summary>
        private void bbtnMailDoc_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to mail this file to the customer?", "Mail", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                Guid DocID = Guid.Parse(gvDocuments.GetRowCellValue(SelectedRow, "Id").ToString());
                if (DocID != Guid.Parse("{00000000-0000-0000-0000-000000000000}"))
                {
                    string path = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                    path = path + "\\Temp\\";

                    FileDMS Doc = FileDMS.GetItem(DocID);
                    string fname = Doc.OriginalName.ToString();

                    // File.Create throws DirectoryNotFoundException if the Temp folder does not
                    // exist, and replaces any earlier file with the same name.
                    CreateFile(path + fname, Doc.FileData);

                    frmSendMailC frm = new frmSendMailC();
                    frm.MTypeNumber = _CustNumber.Trim();
                    frm.IsNew = true;
                    frm.MailAttachment = path + fname;
                    frm.MType = Classes.eNums.MailType.CustomerDocs;
                    frm.iSubject = "C" + _CustNumber.Trim() + "/Document/";
                    frm.PDFFile = path + fname;
                    frm.Show();
                }
            }
        }

        /// <summary>
        /// Copies FileData to a new file in 1024-byte chunks; Read returns 0 at the end of the
        /// memory stream, which ends the loop, and both streams are then closed.
        /// </summary>
        private void CreateFile(string FileNameInfo, byte[] FileData)
        {
            System.IO.Stream inStr = new System.IO.MemoryStream(FileData);
            System.IO.Stream outStr = System.IO.File.Create(FileNameInfo);

            byte[] buffer = new byte[1024];
            int len;
            while ((len = inStr.Read(buffer, 0, 1024)) > 0)
            {
                outStr.Write(buffer, 0, len);
            }

            inStr.Close();
            outStr.Close();
        }

        /// <summary>
        /// Opens a new insurance application modally for this customer, with no reload afterwards.
        /// </summary>
        private void btnAddInsurance_Click(object sender, EventArgs e)
        {
            FeroxRifleSure.frmApplication frm = new FeroxRifleSure.frmApplication();
            frm.CustomerNumber = _CustNumber.Trim();
            frm.IsNew = true;
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the form modally for this customer with IsNew and IsFromCustomer set and bSaved
        /// false, with no reload afterwards.
        /// </summary>
        private void btnNewLegal_Click(object sender, EventArgs e)
        {
            FeroxLegallyArmed.frmLA LA = new FeroxLegallyArmed.frmLA();
            LA.IsNew = true;
            LA.bSaved = false;
            LA.CustNumber = _CustNumber.Trim();
            LA.IsFromCustomer = true;
            LA.ShowDialog();
        }
    }
}
